using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base
{
    /// <summary>
    ///     Describes a type of a settings object that is used for a specific type of <see cref="ERecurrenceType" />
    /// </summary>
    public interface IRecurrenceYearlySettingsSnapshot : IRecurrenceSettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceYearlySettings>
    {
        /// <summary>
        ///     Stores the settings type
        /// </summary>
        ERecurrenceYearlySettings SettingsType { get; }

        /// <summary>
        ///     The count that the recurrence in years has
        /// </summary>
        int YearCount { get; }
    }
}
