using System;
using fentaVel.Common.Models.Helper;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Base {
    /// <inheritdoc cref="BaseObject" />
    /// <summary>
    /// A base class for validatable objects, can't be instantiated directly - use a subclass.
    /// Provides a protected <see cref="Guid" /> based constructor, a clone constructor and a public setter for the ObjectId
    /// </summary>
    public abstract class BaseValidatableObject : BaseObject, IValidatableObject {
        /// <inheritdoc cref="BaseObject" />
        /// <summary>
        /// The protected base constructor
        /// </summary>
        protected BaseValidatableObject(Guid objectId) : base(objectId) { }

        /// <inheritdoc cref="BaseObject" />
        /// <summary>
        /// Provides a basic copy constructor
        /// </summary>
        protected BaseValidatableObject(IImmutableObject immutableObject) : base(immutableObject) { }

        /// <inheritdoc cref="ValidatableModelHelper" />
        /// <summary>
        /// Checks if the current object is valid
        /// </summary>
        /// <returns></returns>
        public bool IsValid() {
            return ValidatableModelHelper.IsValid(this);
        }

        /// <summary>
        /// Throws an exception if the current object is invalid.
        /// </summary>
        /// <exception cref="T:fentaVel.Common.Exceptions.ExporterException">Is thrown when the object is invalid</exception>
        public abstract void Validate();
    }
}
