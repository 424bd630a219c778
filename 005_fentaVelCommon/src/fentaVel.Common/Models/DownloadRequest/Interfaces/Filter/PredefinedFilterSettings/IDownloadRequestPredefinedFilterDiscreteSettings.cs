using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings
{
    public interface IDownloadRequestPredefinedFilterDiscreteSettings : IEquatable<IDownloadRequestPredefinedFilterDiscreteSettings>,
        IDownloadRequestPredefinedFilterSettings,
        IValuesCollection<string>,
        IContraVarianceConvertibleMutable<IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot>,
        IConvertibleMutable<IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot, IDownloadRequestPredefinedFilterDiscreteSettings>
    {
    }
}
