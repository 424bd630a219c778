/*
 * Read-only snapshot of the fixed-date yearly settings. MonthOfYear and DayInMonth have getters
 * only, and the convertible interfaces tie the snapshot to IRecurrenceYearlyFixDayInYearSettings.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceYearlyFixDayInYearSettingsSnapshot
        : IEquatable<IRecurrenceYearlyFixDayInYearSettingsSnapshot>, IRecurrenceYearlySettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceYearlyFixDayInYearSettings>, IConvertibleImmutable<IRecurrenceYearlyFixDayInYearSettingsSnapshot, IRecurrenceYearlyFixDayInYearSettings>
    {
        EMonthOfYear MonthOfYear { get; }
        int DayInMonth { get; }
    }
}
