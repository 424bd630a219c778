using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Interfaces.Base
{
    /// <summary>
    /// Interface for any scheduling related object
    /// </summary>
    public interface IScheduleObject : IValidatableObject
    {
    }
}
