/*
 * Mutable yearly settings that name a fixed date by month and day number. DayInMonth is a plain
 * int, so the interface does not check it against the month's length, for example day 31 in a
 * 30-day month.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceYearlyFixDayInYearSettings : IEquatable<IRecurrenceYearlyFixDayInYearSettings>, IRecurrenceYearlySettings,
        IContraVarianceConvertibleMutable<IRecurrenceYearlyFixDayInYearSettingsSnapshot>, IConvertibleMutable<IRecurrenceYearlyFixDayInYearSettingsSnapshot, IRecurrenceYearlyFixDayInYearSettings>
    {
        EMonthOfYear MonthOfYear { get; set; }
        int DayInMonth { get; set; }
    }
}
