/*
 * Abstract base for immutable package-management snapshots. To the validatable snapshot base it
 * adds a visitor entry point, conversion back to a mutable IPackageManagementObject and a content
 * comparison. Derived snapshots implement all three, and the constructor only forwards the source
 * object to the base.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;

namespace fentaVel.Common.Models.Packagemanagement.Base
{
    internal abstract class BasePackageManagementObjectSnapshot : BaseValidatableObjectSnapshot, IPackageManagementObjectSnapshot
    {
        protected BasePackageManagementObjectSnapshot(IPackageManagementObject obj)
            : base(obj)
        {
        }

        /// <summary>
        /// Visitor pattern
        /// </summary>
        public abstract void Accept(IPackageManagementObjectSnapshotVisitor visitor);

        /// <inheritdoc cref="IPackageManagementObjectSnapshot.ToMutableObject" />
        public abstract void ToMutableObject(out IPackageManagementObject mutableObject);

        /// <inheritdoc />
        public abstract bool IsContentEqualWith(IPackageManagementObjectSnapshot obj);
    }
}
