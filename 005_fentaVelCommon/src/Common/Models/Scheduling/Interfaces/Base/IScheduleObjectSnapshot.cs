using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Interfaces.Base
{
    /// <summary>
    /// Interface for any immutable scheduling related object
    /// </summary>
    public interface IScheduleObjectSnapshot : IImmutableObject
    {
    }
}
