/*
 * Mutable monthly settings fixed to one day of the month, held as a plain int. The interface does
 * not restrict the value to a calendar range such as 1 to 31.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceMonthlyFixDayInMonthSettings : IEquatable<IRecurrenceMonthlyFixDayInMonthSettings>, IRecurrenceMonthlySettings,
        IContraVarianceConvertibleMutable<IRecurrenceMonthlyFixDayInMonthSettingsSnapshot>, IConvertibleMutable<IRecurrenceMonthlyFixDayInMonthSettingsSnapshot, IRecurrenceMonthlyFixDayInMonthSettings>
    {
        
        int DayOfMonth { get; set; }
    }
}
