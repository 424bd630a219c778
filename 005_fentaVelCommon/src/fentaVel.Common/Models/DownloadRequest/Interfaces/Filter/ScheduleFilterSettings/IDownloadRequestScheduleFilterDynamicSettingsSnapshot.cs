using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings
{
    public interface IDownloadRequestScheduleFilterDynamicSettingsSnapshot : IEquatable<IDownloadRequestScheduleFilterDynamicSettingsSnapshot>,
        IDownloadRequestScheduleFilterSettingsSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestScheduleFilterDynamicSettings>,
        IConvertibleImmutable<IDownloadRequestScheduleFilterDynamicSettingsSnapshot, IDownloadRequestScheduleFilterDynamicSettings>
    {
    }
}
