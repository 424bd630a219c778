using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Base {
    /// <summary>
    /// A base class for Ax objects, can't be instantiated directly - use a subclass.
    /// Provides a <see cref="Guid" /> based constructor and a constructor to create an instance from a immutable type
    /// </summary>
    internal abstract class BaseAxObject : BaseValidatableObject, IAxObject {
        /// <summary>
        /// The protected based constructor
        /// </summary>
        /// <param name="objectId">The <see cref="T:System.Guid" /> value of the object</param>
        protected BaseAxObject(Guid objectId) : base(objectId) { }

        /// <summary>
        /// The protected based clone constructor
        /// </summary>
        /// <param name="snapshot">The immutable copy source</param>
        protected BaseAxObject(IAxObjectSnapshot snapshot) : base(snapshot) { }
    }
}
