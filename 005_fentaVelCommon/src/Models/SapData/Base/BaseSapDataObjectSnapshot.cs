/*
 * Abstract base for immutable SAP data snapshots. It is built from a mutable object through the
 * validatable snapshot base, and each subclass must turn itself back into a mutable object.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData.Base {
    internal abstract class BaseSapDataObjectSnapshot : BaseValidatableObjectSnapshot, ISapDataObjectSnapshot {
        protected BaseSapDataObjectSnapshot(ISapDataObject obj) : base(obj) { }

        public abstract void ToMutableObject(out ISapDataObject mutableObject);
    }
}
