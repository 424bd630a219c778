/*
 * Validatable child settings of a schedule filter, whose read-only SettingsType is an
 * ERecurrenceValuesType value.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestScheduleFilterSettings : IValidatableChildObject<IDownloadRequestScheduleFilter>, IContraVarianceConvertibleMutable<IDownloadRequestScheduleFilterSettingsSnapshot>
    {
        ERecurrenceValuesType SettingsType { get; }
    }
}
