/*
 * Read-only snapshot of the fixed-day quarterly settings. DayInQuartal is exposed without a
 * setter, and the convertible interfaces map it back to
 * IRecurrenceQuarterlyFixDayInQuartalSettings.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot
        : IEquatable<IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot>, IRecurrenceQuarterlySettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceQuarterlyFixDayInQuartalSettings>, IConvertibleImmutable<IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot, IRecurrenceQuarterlyFixDayInQuartalSettings>
    {
        int DayInQuartal { get; }
    }
}
