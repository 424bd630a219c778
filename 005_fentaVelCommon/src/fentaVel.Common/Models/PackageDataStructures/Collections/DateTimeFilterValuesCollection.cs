/*
 * Keeps DateTime filter values. Its add/contains and remove hooks cut each value to midnight of
 * its day, so 14:30 on a given day becomes 00:00 and entries that differ only in time of day
 * become equal.
 */
using fentaVel.Common.Models.Collections;
using System;
using System.Linq;

namespace fentaVel.Common.Models.PackageDataStructures.Collections
{
    internal sealed class DateTimeFilterValuesCollection : BaseStructValuesCollectionImpl<DateTime>
    {
        protected override bool IsNullOrDefault(ref DateTime value) => value == default;
        /// <summary>
        /// True for a null sequence or when any element equals default(DateTime); an empty sequence
        /// gives false.
        /// </summary>
        protected override bool AreNullOrDefault(System.Collections.Generic.IEnumerable<DateTime> values) => 
            values == null || values.Any(x => IsNullOrDefault(ref x));
        protected override void BeforeAddContainsCheckHook(ref DateTime value)
        {
            value = value.Date;
        }
        protected override void BeforeRemoveHook(ref DateTime value)
        {
            value = value.Date;
        }
    }
}
