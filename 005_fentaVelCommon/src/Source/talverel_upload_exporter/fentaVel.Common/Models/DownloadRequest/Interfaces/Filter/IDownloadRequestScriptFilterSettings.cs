/*
 * Validatable child settings of a script filter. Its read-only SettingsType uses
 * ERecurrenceValuesType, the same enum as the schedule-filter settings.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestScriptFilterSettings : IValidatableChildObject<IDownloadRequestScriptFilter>, IContraVarianceConvertibleMutable<IDownloadRequestScriptFilterSettingsSnapshot>
    {
        ERecurrenceValuesType SettingsType { get; }
    }
}
