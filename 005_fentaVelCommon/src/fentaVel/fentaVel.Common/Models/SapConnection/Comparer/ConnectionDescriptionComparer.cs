using System;
using fentaVel.Common.Data.Comparer.Base;
using fentaVel.Common.Models.SapConnection.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Comparer {
    /// <summary>
    /// A comparer that compares two instances on the description. Does not use the password.
    /// </summary>
    public sealed class ConnectionDescriptionComparer : BaseGenericClassComparer<IConnectionSnapshot> {
        /// <summary>
        /// The constructor. Use this to force a compare operator.
        /// </summary>
        public ConnectionDescriptionComparer() : base(true) { /* NOP */ }

        /// <inheritdoc cref="BaseGenericClassComparer{TType}.DoCompare"/>
        protected override int DoCompare(IConnectionSnapshot x, IConnectionSnapshot y) {
            return string.Compare(x.Description, y.Description, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
