using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Base {
    /// <summary>
    /// A base class for immutable objects, can't be instantiated directly - use a subclass.
    /// Provides a protected default constructor and a constructor to create an instance from a mutable type
    /// </summary>
    public abstract class BaseValidatableObjectSnapshot : BaseObjectSnapshot {
        /// <summary>
        /// The protected base constructor
        /// </summary>
        protected BaseValidatableObjectSnapshot() { }

        /// <summary>
        /// The protected base constructor
        /// </summary>
        /// <param name="obj">The copy source of type <see cref="T:fentaVel.Common.Models.Interfaces.IObject" />, to create a immutable instance</param>
        protected BaseValidatableObjectSnapshot(IObject obj) : base(obj) { }
    }
}
