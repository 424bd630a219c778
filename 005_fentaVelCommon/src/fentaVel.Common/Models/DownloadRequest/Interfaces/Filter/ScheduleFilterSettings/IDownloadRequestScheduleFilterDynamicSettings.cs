using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings
{
    public interface IDownloadRequestScheduleFilterDynamicSettings : IEquatable<IDownloadRequestScheduleFilterDynamicSettings>,
        IDownloadRequestScheduleFilterSettings,
        IContraVarianceConvertibleMutable<IDownloadRequestScheduleFilterDynamicSettingsSnapshot>,
        IConvertibleMutable<IDownloadRequestScheduleFilterDynamicSettingsSnapshot, IDownloadRequestScheduleFilterDynamicSettings>
    {
    }
}
