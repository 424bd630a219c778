/*
 * Abstract immutable counterpart of a schedule state. Subclasses report their EScheduleState kind
 * and rebuild a mutable state through ToMutableObject, mirroring ToImmutable on the mutable side.
 */
using fentaVel.Common.Models.Scheduling.Interfaces;

namespace fentaVel.Common.Models.Scheduling.Base
{
    public abstract class BaseScheduleStateSnapshot : BaseScheduleObjectSnapshot, IScheduleStateSnapshot
    {
        #region public abstract
        public abstract EScheduleState StateType { get; }
        public abstract void ToMutableObject(out IScheduleState mutableObject);
        #endregion public abstract

        protected BaseScheduleStateSnapshot(IScheduleState obj)
            : base(obj)
        {

        }
    }
}
