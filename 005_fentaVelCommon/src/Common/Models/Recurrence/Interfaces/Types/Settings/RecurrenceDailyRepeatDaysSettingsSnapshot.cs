/*
 * Read-only snapshot of the daily settings that carries the day count with only a getter. It
 * converts back to IRecurrenceDailyRepeatDaysSettings and declares equality against other
 * snapshots of its kind.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceDailyRepeatDaysSettingsSnapshot : IEquatable<IRecurrenceDailyRepeatDaysSettingsSnapshot>, IRecurrenceDailySettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceDailyRepeatDaysSettings>, IConvertibleImmutable<IRecurrenceDailyRepeatDaysSettingsSnapshot, IRecurrenceDailyRepeatDaysSettings>
    {
        int DayCount { get; }
    }
}
