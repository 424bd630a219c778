/*
 * Keeps string filter values unchanged; AreNullOrDefault is true for a null sequence or any null
 * element, so empty or whitespace strings pass.
 */
using fentaVel.Common.Models.Collections;
using System.Linq;

namespace fentaVel.Common.Models.PackageDataStructures.Collections
{
    internal sealed class StringFilterValuesCollection : BaseClassValuesCollectionImpl<string>
    {
        protected override bool IsNullOrDefault(ref string value) => value == null;
        protected override bool AreNullOrDefault(System.Collections.Generic.IEnumerable<string> values) =>
            values == null || values.Any(x => IsNullOrDefault(ref x));
    }
}
