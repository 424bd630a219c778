using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Base {
    /// <summary>
    /// A base class for all objects, can't be instantiated directly - use a subclass.
    /// Provides a protected <see cref="Guid" /> based constructor, a clone constructor and a public setter for the ObjectId
    /// </summary>
    public abstract class BaseObject : IObject {
        /// <summary>
        /// The protected base constructor
        /// </summary>
        /// <param name="objectId">The <see cref="T:System.Guid" /> identifier for the <see cref="IObject" /></param>
        protected BaseObject(Guid objectId) {
            ObjectId = objectId;
        }

        /// <summary>
        /// This constructor can be used for cloning the object
        /// </summary>
        /// <param name="immutableObject">The immutable object base</param>
        protected BaseObject(IImmutableObject immutableObject) {
            ObjectId = immutableObject.ObjectId;
        }

        /// <summary>
        /// The <see cref="T:System.Guid" /> identifier for the object
        /// </summary>
        public Guid ObjectId { get; set; }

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
        public virtual IObject GetObjectByObjectId(Guid objectId) {
            return ObjectId != objectId ? null : this;
        }
    }
}
