/*
 * An immutable snapshot of schedule-filter settings that exposes only its ERecurrenceValuesType
 * and can be converted back to the mutable settings.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestScheduleFilterSettingsSnapshot : IImmutableObject, IContraVarianceConvertibleImmutable<IDownloadRequestScheduleFilterSettings>
    {
        ERecurrenceValuesType SettingsType { get; }
    }
}
