/*
 * Abstract base for schedule objects that is built either from a fresh object id or from a
 * snapshot; both constructors pass their argument straight to the validatable base.
 */
using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Scheduling.Interfaces.Base;

namespace fentaVel.Common.Models.Scheduling.Base
{
    public abstract class BaseScheduleObject : BaseValidatableObject, IScheduleObject
    {
        protected BaseScheduleObject(Guid objectId)
            : base(objectId)
        {

        }

        protected BaseScheduleObject(IScheduleObjectSnapshot snapshot)
            : base(snapshot)
        {
        }
    }
}
