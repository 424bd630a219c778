/*
 * Read-only snapshot of the weekday-based quarterly settings. It exposes the month-in-quarter,
 * weekday and repeat values through getters only and converts back to
 * IRecurrenceQuarterlyFluentDayInQuartalSettings.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot
        : IEquatable<IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot>, IRecurrenceQuarterlySettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceQuarterlyFluentDayInQuartalSettings>, IConvertibleImmutable<IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot, IRecurrenceQuarterlyFluentDayInQuartalSettings>
    {
        EMonthInQuartal FluentMonthInQuartal { get; }
        EDayOfWeek Day { get; }
        EDayInMonthFluentRepeat DayInMonthFluentRepeat { get; }
    }
}
