/*
 * Read-only snapshot of the fixed-day monthly settings. DayOfMonth has only a getter, and the
 * convertible interfaces link the snapshot to IRecurrenceMonthlyFixDayInMonthSettings and back.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceMonthlyFixDayInMonthSettingsSnapshot : IEquatable<IRecurrenceMonthlyFixDayInMonthSettingsSnapshot>, IRecurrenceMonthlySettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceMonthlyFixDayInMonthSettings>, IConvertibleImmutable<IRecurrenceMonthlyFixDayInMonthSettingsSnapshot, IRecurrenceMonthlyFixDayInMonthSettings>
    {
        int DayOfMonth { get; }
    }
}
