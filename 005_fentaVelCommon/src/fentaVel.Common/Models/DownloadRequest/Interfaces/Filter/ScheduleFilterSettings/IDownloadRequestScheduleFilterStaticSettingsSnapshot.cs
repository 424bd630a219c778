using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings
{
    public interface IDownloadRequestScheduleFilterStaticSettingsSnapshot : IEquatable<IDownloadRequestScheduleFilterStaticSettingsSnapshot>,
        IDownloadRequestScheduleFilterSettingsSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestScheduleFilterStaticSettings>,
        IConvertibleImmutable<IDownloadRequestScheduleFilterStaticSettingsSnapshot, IDownloadRequestScheduleFilterStaticSettings>
    {
        DateTime? From { get; }

        DateTime? To { get; }
    }
}
