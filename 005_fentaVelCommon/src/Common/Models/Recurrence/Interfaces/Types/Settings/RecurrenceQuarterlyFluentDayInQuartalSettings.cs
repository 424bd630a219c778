/*
 * Mutable quarterly settings that choose the day from three values: a month of the quarter, a
 * weekday, and an EDayInMonthFluentRepeat value. Each value has its own setter, so callers can
 * change them one at a time.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceQuarterlyFluentDayInQuartalSettings : IEquatable<IRecurrenceQuarterlyFluentDayInQuartalSettings>, IRecurrenceQuarterlySettings,
        IContraVarianceConvertibleMutable<IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot>, IConvertibleMutable<IRecurrenceQuarterlyFluentDayInQuartalSettingsSnapshot, IRecurrenceQuarterlyFluentDayInQuartalSettings>
    {
        EMonthInQuartal FluentMonthInQuartal { get; set; }

        EDayOfWeek Day { get; set; }

        EDayInMonthFluentRepeat DayInMonthFluentRepeat { get; set; }
    }
}
