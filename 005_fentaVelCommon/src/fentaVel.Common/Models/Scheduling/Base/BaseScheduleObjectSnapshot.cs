/*
 * Abstract snapshot base for schedule objects; its only constructor hands the source object to the
 * validatable snapshot base.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Scheduling.Interfaces.Base;

namespace fentaVel.Common.Models.Scheduling.Base
{
    public abstract class BaseScheduleObjectSnapshot : BaseValidatableObjectSnapshot, IScheduleObjectSnapshot
    {
        protected BaseScheduleObjectSnapshot(IScheduleObject obj)
            : base(obj)
        {

        }
    }
}
