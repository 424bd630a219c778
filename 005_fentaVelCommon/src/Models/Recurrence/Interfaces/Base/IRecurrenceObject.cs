using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Base
{
    /// <summary>
    /// Interface for any recurrence related object
    /// </summary>
    public interface IRecurrenceObject : IValidatableObject
    {
    }
}
