using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings
{
    public interface IDownloadRequestPredefinedFilterAllSettings : IEquatable<IDownloadRequestPredefinedFilterAllSettings>,
        IDownloadRequestPredefinedFilterSettings,
        IContraVarianceConvertibleMutable<IDownloadRequestPredefinedFilterAllSettingsSnapshot>,
        IConvertibleMutable<IDownloadRequestPredefinedFilterAllSettingsSnapshot, IDownloadRequestPredefinedFilterAllSettings>
    {
    }
}
