using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Collections;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Collections {
    /// <inheritdoc />
    /// <summary>
    /// A implementation of the <see cref="T:fentaVel.Common.Models.Interfaces.IValuesCollection" /> based on the <see cref="T:System.Collections.Generic.List`1" />
    /// </summary>
    internal sealed class AxTestResultRecordCollection : BaseClassValuesCollectionImpl<IAxTestResultRecord> {
        /// <inheritdoc />
        /// <summary>
        /// Checks if the value is a reference to null
        /// </summary>
        /// <param name="value">The <see cref="IAxTestResultRecord" /> instance to check</param>
        protected override bool IsNullOrDefault(ref IAxTestResultRecord value) {
            return value == null;
        }

        /// <inheritdoc />
        /// <summary>
        /// Checks if a given <see cref="T:System.Collections.Generic.IEnumerable`1" /> is null,
        /// or contains null references, or default values
        /// </summary>
        /// <param name="values">The <see cref="T:System.Collections.Generic.IEnumerable`1" /> to check</param>
        protected override bool AreNullOrDefault(IEnumerable<IAxTestResultRecord> values) {
            return values == null || values.Any(x => IsNullOrDefault(ref x));
        }
    }
}
