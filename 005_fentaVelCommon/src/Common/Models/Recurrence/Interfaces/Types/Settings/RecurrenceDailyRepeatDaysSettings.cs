/*
 * Mutable daily settings that store a single day count. The interface puts no bound on the count,
 * so whether zero or negative values are accepted is up to the implementing class.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceDailyRepeatDaysSettings : IEquatable<IRecurrenceDailyRepeatDaysSettings>, IRecurrenceDailySettings,
        IContraVarianceConvertibleMutable<IRecurrenceDailyRepeatDaysSettingsSnapshot>, IConvertibleMutable<IRecurrenceDailyRepeatDaysSettingsSnapshot, IRecurrenceDailyRepeatDaysSettings>
    {
        int DayCount { get; set; }
    }
}
