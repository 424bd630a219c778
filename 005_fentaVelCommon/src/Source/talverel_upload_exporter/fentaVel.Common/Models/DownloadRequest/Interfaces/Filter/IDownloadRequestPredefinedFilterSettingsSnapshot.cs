/*
 * An immutable snapshot of predefined-filter settings that exposes only SettingsType and can be
 * converted back to the mutable settings interface.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestPredefinedFilterSettingsSnapshot : IImmutableObject, IContraVarianceConvertibleImmutable<IDownloadRequestPredefinedFilterSettings>
    {
        EPredefinedFilterSettings SettingsType { get; }
    }
}
