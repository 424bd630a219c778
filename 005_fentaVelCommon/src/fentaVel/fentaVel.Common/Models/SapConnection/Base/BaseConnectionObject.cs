using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Base {
    /// <summary>
    /// Serves as the base class for objects of the type IConnectionObject.
    /// </summary>
    public abstract class BaseConnectionObject : BaseValidatableObject, IConnectionObject {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="objectId">The object ID.</param>
        protected BaseConnectionObject(Guid objectId) : base(objectId) { /* NOP */ }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="snapshot">The snapshot.</param>
        protected BaseConnectionObject(IConnectionObjectSnapshot snapshot) : base(snapshot) { /* NOP */ }
    }
}
