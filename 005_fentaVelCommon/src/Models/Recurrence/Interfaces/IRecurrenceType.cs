using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces
{
    /// <summary>
    /// Mutable version of <see cref="IRecurrenceTypeSnapshot"/>.
    /// </summary>
    public interface IRecurrenceType : IRecurrenceObject, IContraVarianceConvertibleMutable<IRecurrenceTypeSnapshot>
    {
        /// <summary>
        /// Gets the recurrence type.
        /// </summary>
        ERecurrenceType RecurrenceType { get; }
    }
}
