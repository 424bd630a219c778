/*
 * Mutable monthly settings that pick the day by a weekday plus an EDayInMonthFluentRepeat value,
 * rather than by a day number. Each of the two values has its own setter, so they can be changed
 * independently.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceMonthlyFluentDayInMonthSettings : IEquatable<IRecurrenceMonthlyFluentDayInMonthSettings>, IRecurrenceMonthlySettings,
        IContraVarianceConvertibleMutable<IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot>, IConvertibleMutable<IRecurrenceMonthlyFluentDayInMonthSettingsSnapshot, IRecurrenceMonthlyFluentDayInMonthSettings>
    {
        EDayInMonthFluentRepeat FluentRepeat { get; set; }

        EDayOfWeek Day { get; set; }
    }
}
