using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Base {
    /// <summary>
    /// A base class for all immutable objects, can't be instantiated directly - use a subclass.
    /// Provides a protected default constructor and a constructor to create an instance from a mutable type
    /// </summary>
    public abstract class BaseObjectSnapshot : IImmutableObject {
        /// <summary>
        /// The protected default constructor
        /// </summary>
        protected BaseObjectSnapshot() { }

        /// <summary>
        /// The protected base cloning constructor
        /// </summary>
        /// <param name="obj">The copy source of type <see cref="T:fentaVel.Common.Models.Interfaces.IObject" />, to create an immutable instance</param>
        protected BaseObjectSnapshot(IObject obj) {
            ObjectId = obj.ObjectId;
        }

        /// <inheritdoc />
        /// <summary>
        /// The <see cref="T:System.Guid" /> identifier for the <see cref="T:fentaVel.Common.Models.Interfaces.IImmutableObject" />
        /// </summary>
        public Guid ObjectId { get; }

        /// <inheritdoc />
        /// <summary>
        /// Checks if the object or it's children have a <see cref="T:System.Guid" /> value
        /// </summary>
        /// <param name="objectId">A <see cref="T:System.Guid" /> to search for</param>
        public bool HasObjectWithObjectId(Guid objectId) {
            return GetObjectByObjectId(objectId: objectId) != null;
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns the object from the hierarchy
        /// or null if the no object with that <see cref="T:System.Guid" /> exists
        /// </summary>
        /// <param name="objectId">A <see cref="T:System.Guid" /> to search for</param>
        public virtual IImmutableObject GetObjectByObjectId(Guid objectId) {
            return ObjectId != objectId ? null : this;
        }
    }
}
