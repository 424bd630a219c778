using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings
{
    public interface IDownloadRequestScheduleFilterStaticSettings : IEquatable<IDownloadRequestScheduleFilterStaticSettings>,
        IDownloadRequestScheduleFilterSettings,
        IContraVarianceConvertibleMutable<IDownloadRequestScheduleFilterStaticSettingsSnapshot>,
        IConvertibleMutable<IDownloadRequestScheduleFilterStaticSettingsSnapshot, IDownloadRequestScheduleFilterStaticSettings>
    {
        DateTime? From { get; set; }

        DateTime? To { get; set; }
    }
}
