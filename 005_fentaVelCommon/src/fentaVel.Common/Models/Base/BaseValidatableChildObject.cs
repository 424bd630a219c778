using System;
using fentaVel.Common.Models.Helper;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Base {
    /// <typeparam name="TParentType">The parent <see cref="T:System.Type" />value</typeparam>
    /// <inheritdoc cref="BaseObject" />
    /// <summary>
    /// A base class for child objects, with a <typeparamref name="TParentType" /> value, can't be instantiated directly - use a subclass.
    /// Provides a <see cref="Guid" /> based constructor, a constructor to create an instance from a immutable type
    /// and a public setter for the ObjectId
    /// </summary>
    public abstract class BaseValidatableChildObject<TParentType> : BaseObject, IValidatableChildObject<TParentType> where TParentType : class {
        protected BaseValidatableChildObject(Guid objectId) : base(objectId) { }

        protected BaseValidatableChildObject(IImmutableObject immutableObject) : base(immutableObject) { }

        public TParentType Parent { get; set; }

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
