using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces
{
    /// <summary>
    /// Immutable version of <see cref="IRecurrenceType"/>.
    /// </summary>
    public interface IRecurrenceTypeSnapshot : IRecurrenceObjectSnapshot, IContraVarianceConvertibleImmutable<IRecurrenceType>
    {
        #region property

        /// <summary>
        /// Gets the recurrence type.
        /// </summary>
        ERecurrenceType RecurrenceType { get; }
        #endregion
    }
}
