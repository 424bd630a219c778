using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using System;

namespace fentaVel.Common.Models.Packagemanagement.Base
{
    internal abstract class BasePackageManagementObject : BaseValidatableObject, IPackageManagementObject
    {
        protected BasePackageManagementObject(Guid objectId)
            : base(objectId)
        {
        }

        protected BasePackageManagementObject(IPackageManagementObjectSnapshot snapshot)
            : base(snapshot)
        {
        }

        /// <inheritdoc cref="IPackageManagementObject.Accept" />
        public abstract void Accept(IPackageManagementObjectVisitor visitor);

        /// <inheritdoc cref="IPackageManagementObject.ToImmutable" />
        public abstract void ToImmutable(out IPackageManagementObjectSnapshot immutable);
    }
}
