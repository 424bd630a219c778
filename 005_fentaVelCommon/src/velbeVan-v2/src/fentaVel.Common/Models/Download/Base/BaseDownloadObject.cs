/*
 * Abstract base for download model objects; it adds no members and only forwards either an object
 * id or a snapshot to the validatable base.
 */
using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Download.Interfaces;

namespace fentaVel.Common.Models.Download.Base {
    internal abstract class BaseDownloadObject : BaseValidatableObject, IDownloadObject  {
        //---
        protected BaseDownloadObject(Guid objectId) : base(objectId) {
        }

        //---
        protected BaseDownloadObject(IDownloadObjectSnapshot snapshot) : base(snapshot) {
        }
    }
}
