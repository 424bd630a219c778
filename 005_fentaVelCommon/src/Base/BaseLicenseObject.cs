/*
 * Abstract base for license model objects; it adds no members and passes an object id or a
 * snapshot to its validatable base.
 */
using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.License.Interfaces;

namespace fentaVel.Common.Models.License.Base
{
    public abstract class BaseLicenseObject : BaseValidatableObject, ILicenseObject
    {
        protected BaseLicenseObject(Guid objectId) : base(objectId) { }
        protected BaseLicenseObject(ILicenseObjectSnapshot snapshot) : base(snapshot) { }
    }
}
