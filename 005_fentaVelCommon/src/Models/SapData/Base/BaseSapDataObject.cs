/*
 * Abstract base for mutable SAP data objects. It hands either a new object id or a snapshot to the
 * validatable base, and each subclass must produce an immutable snapshot of itself.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData.Base {
    public abstract class BaseSapDataObject : BaseValidatableObject, ISapDataObject {
        protected BaseSapDataObject(Guid objectId) : base(objectId) { }

        protected BaseSapDataObject(ISapDataObjectSnapshot snapshot) :
            base(snapshot) { }

        public abstract void ToImmutable(out ISapDataObjectSnapshot immutable);
    }
}
