using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings
{
    public interface IDownloadRequestPredefinedFilterAllSettingsSnapshot : IEquatable<IDownloadRequestPredefinedFilterAllSettingsSnapshot>,
        IDownloadRequestPredefinedFilterSettingsSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestPredefinedFilterAllSettings>,
        IConvertibleImmutable<IDownloadRequestPredefinedFilterAllSettingsSnapshot, IDownloadRequestPredefinedFilterAllSettings>
    {
    }
}
