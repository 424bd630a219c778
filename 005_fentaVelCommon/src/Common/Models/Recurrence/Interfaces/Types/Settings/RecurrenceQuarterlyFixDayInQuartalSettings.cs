/*
 * Mutable quarterly settings fixed to one day within the quarter, stored as an int. The interface
 * enforces no range on it and declares conversion to its snapshot counterpart.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceQuarterlyFixDayInQuartalSettings : IEquatable<IRecurrenceQuarterlyFixDayInQuartalSettings>, IRecurrenceQuarterlySettings,
        IContraVarianceConvertibleMutable<IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot>, IConvertibleMutable<IRecurrenceQuarterlyFixDayInQuartalSettingsSnapshot, IRecurrenceQuarterlyFixDayInQuartalSettings>
    {
        int DayInQuartal { get; set; }
    }
}
