/*
 * Keeps date ranges as MutableTuple<DateTime> pairs, and only a null pair counts as missing. The
 * add/contains and remove hooks cut Item1 and Item2 to midnight each on its own and write the
 * results back into the tuple passed in. Two ranges that differ only in time of day therefore end
 * up with equal bounds.
 */
using fentaVel.Common.Data;
using fentaVel.Common.Models.Collections;
using System;
using System.Linq;

namespace fentaVel.Common.Models.PackageDataStructures.Collections
{
    internal sealed class DateTimeRangeFilterValuesCollection : BaseClassValuesCollectionImpl<MutableTuple<DateTime>>
    {
        protected override bool IsNullOrDefault(ref MutableTuple<DateTime> value) => value == null;
        protected override bool AreNullOrDefault(System.Collections.Generic.IEnumerable<MutableTuple<DateTime>> values) =>
            values == null || values.Any(x => IsNullOrDefault(ref x));
        protected override void BeforeAddContainsCheckHook(ref MutableTuple<DateTime> value)
        {
            value.Item1 = value.Item1.Date;
            value.Item2 = value.Item2.Date;
        }
        protected override void BeforeRemoveHook(ref MutableTuple<DateTime> value)
        {
            value.Item1 = value.Item1.Date;
            value.Item2 = value.Item2.Date;
        }
    }
}
