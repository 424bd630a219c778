/*
 * Abstract base for the mutable download-directory model classes. It adds no members and passes
 * either a new identifier or a snapshot to the validatable base.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Datasinks.FileSystem.Base
{
    public abstract class BaseDownloadDirectoryObject : BaseValidatableObject, IDownloadDirectoryObject
    {
        protected BaseDownloadDirectoryObject(Guid objectId) : base(objectId) {}
        protected BaseDownloadDirectoryObject(IImmutableObject snapshot) : base(snapshot) { }
    }
}
