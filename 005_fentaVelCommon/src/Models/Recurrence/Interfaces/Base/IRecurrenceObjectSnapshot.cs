using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Base
{
    /// <summary>
    /// Interface for any immutable recurrence related object
    /// </summary>
    public interface IRecurrenceObjectSnapshot : IImmutableObject
    {
    }
}
