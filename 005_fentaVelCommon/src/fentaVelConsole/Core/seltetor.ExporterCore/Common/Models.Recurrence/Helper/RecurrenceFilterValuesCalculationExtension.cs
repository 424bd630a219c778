/*
 * Lets callers write snapshot.FilterValuesFor(runTime); the snapshot and run time go unchanged to
 * RecurrenceFilterValuesCalculationHelper.FilterValuesFor.
 */
using fentaVel.Common.Data;
using fentaVel.Common.Models.Recurrence.Helper;
using fentaVel.Common.Models.Recurrence.Interfaces;
using System;

namespace fentaVel.Common.Models.Recurrence.Helper
{
    public static class RecurrenceFilterValuesCalculationExtension
    {
        public static ImmutableTuple<DateTime> FilterValuesFor(this IRecurrenceTypeSnapshot snapshot, DateTime? runTime) { return RecurrenceFilterValuesCalculationHelper.FilterValuesFor(snapshot, runTime); }
    }
}
