/*
 * Abstract base for mutable schedule states. Each subclass must report its EScheduleState kind and
 * produce an immutable snapshot through ToImmutable, and it can be built from an id or from a
 * snapshot.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Scheduling.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Base
{
    public abstract class BaseScheduleState : BaseScheduleObject, IScheduleState
    {
        #region public abstract
        public abstract EScheduleState StateType { get; }
        public abstract void ToImmutable(out IScheduleStateSnapshot immutable);
        #endregion public abstract

        protected BaseScheduleState(Guid objectId)
            : base(objectId)
        {

        }

        protected BaseScheduleState(IScheduleStateSnapshot snapshot)
            : base(snapshot)
        {
        }
    }
}
