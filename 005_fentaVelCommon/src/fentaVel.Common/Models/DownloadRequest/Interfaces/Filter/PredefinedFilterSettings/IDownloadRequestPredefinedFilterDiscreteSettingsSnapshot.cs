using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings
{
    public interface IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot : IEquatable<IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot>,
        IDownloadRequestPredefinedFilterSettingsSnapshot,
        IValuesCollectionSnapshot<string>,
        IContraVarianceConvertibleImmutable<IDownloadRequestPredefinedFilterDiscreteSettings>,
        IConvertibleImmutable<IDownloadRequestPredefinedFilterDiscreteSettingsSnapshot, IDownloadRequestPredefinedFilterDiscreteSettings>
    {
    }
}
