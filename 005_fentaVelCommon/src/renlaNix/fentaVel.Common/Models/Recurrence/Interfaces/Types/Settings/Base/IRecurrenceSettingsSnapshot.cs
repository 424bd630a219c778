using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base
{
    /// <summary>
    ///     Describes a type of a settings object that is used for a specific type of <see cref="ERecurrenceType" />
    /// </summary>
    public interface IRecurrenceSettingsSnapshot : IRecurrenceObjectSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceSettings>
    {
        /// <summary>
        ///     Stores the recurrence type
        /// </summary>
        ERecurrenceType RecurrenceType { get; }
    }
}
