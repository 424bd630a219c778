/*
 * Keeps numeric ranges as MutableTuple<string> pairs; only a null pair counts as missing, and the
 * bounds inside a pair are neither checked nor normalized.
 */
using fentaVel.Common.Data;
using fentaVel.Common.Models.Collections;
using System.Linq;

namespace fentaVel.Common.Models.PackageDataStructures.Collections
{
    internal sealed class NumericRangeFilterValuesCollection : BaseClassValuesCollectionImpl<MutableTuple<string>>
    {
        protected override bool IsNullOrDefault(ref MutableTuple<string> value) => value == null;
        protected override bool AreNullOrDefault(System.Collections.Generic.IEnumerable<MutableTuple<string>> values) =>
            values == null || values.Any(x => IsNullOrDefault(ref x));
    }
}
