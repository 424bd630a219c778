/*
 * An immutable snapshot of script-filter settings that exposes only its ERecurrenceValuesType and
 * can be converted back to the mutable settings.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestScriptFilterSettingsSnapshot : IImmutableObject, IContraVarianceConvertibleImmutable<IDownloadRequestScriptFilterSettings>
    {
        ERecurrenceValuesType SettingsType { get; }
    }
}
