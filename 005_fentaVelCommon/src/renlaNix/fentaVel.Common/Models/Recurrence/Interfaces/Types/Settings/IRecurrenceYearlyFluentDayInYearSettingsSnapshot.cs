using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    /// <summary>
    ///     Describes a type of a settings object that is used for a specific type of <see cref="ERecurrenceType" />
    /// </summary>
    public interface IRecurrenceYearlyFluentDayInYearSettingsSnapshot : IRecurrenceYearlySettingsSnapshot,
        IConvertibleImmutable<IRecurrenceYearlyFluentDayInYearSettingsSnapshot, IRecurrenceYearlyFluentDayInYearSettings>,
        IEquatable<IRecurrenceYearlyFluentDayInYearSettingsSnapshot>
    {
        /// <summary>
        ///     Stores the month of the year
        /// </summary>
        EMonthOfYear MonthOfYear { get; }

        /// <summary>
        ///     Stores the day that the recurrence is recurring on
        /// </summary>
        EDayOfWeek Day { get; }

        /// <summary>
        ///     Stores the weeks in months that the recurrence has to repeat in
        /// </summary>
        EDayInMonthFluentRepeat DayInMonthFluentRepeat { get; }
    }
}
