using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Base {
    /// <summary>
    /// A base class for snapshots of objects of the type IConnectionObject.
    /// </summary>
    public abstract class BaseConnectionObjectSnapshot : BaseValidatableObjectSnapshot, IConnectionObjectSnapshot {
        /// <summary>
        /// The constructor to create new instances.
        /// </summary>
        protected BaseConnectionObjectSnapshot() { /* NOP */ }

        /// <summary>
        /// The constructor to copy directly from other objects.
        /// </summary>
        /// <param name="obj">The object to create this instance from.</param>
        protected BaseConnectionObjectSnapshot(IConnectionObject obj) : base(obj) { /* NOP */ }
    }
}
