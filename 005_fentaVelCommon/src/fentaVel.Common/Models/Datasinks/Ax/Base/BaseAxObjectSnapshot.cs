using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Base {
    /// <summary>
    /// A base class for immutable Ax objects, can't be instantiated directly - use a subclass.
    /// Provides a constructor to create an instance from a mutable type
    /// </summary>
    internal abstract class BaseAxObjectSnapshot : BaseValidatableObjectSnapshot, IAxObjectSnapshot {
        /// <summary>
        /// The protected base constructor
        /// </summary>
        /// <param name="obj">The copy source of type <see cref="T:fentaVel.Common.Models.Datasinks.Ax.Interfaces.IAxObject" />, to create a immutable instance</param>
        protected BaseAxObjectSnapshot(IAxObject obj) : base(obj) { }
    }
}
