/*
 * Turns a recurrence snapshot and a run time into the start and end dates of a filter range; the
 * end is never later than the run date. The public FilterValuesFor validates the run time and
 * dispatches on RecurrenceType to a typed overload, and the Daily overload dispatches again on its
 * settings type. Each typed overload hands its Settings to a settings-specific overload, which
 * validates again and builds the range from the run time. That overload returns the start first
 * and the end second in an ImmutableTuple; a single-day range has both set to the same date.
 */
using fentaVel.Common.Data;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using System;

namespace fentaVel.Common.Models.Recurrence.Helper
{
    public static class RecurrenceFilterValuesCalculationHelper
    {
        /// <summary>
        /// Rejects both a null run time and default(DateTime), which is DateTime.MinValue, with an
        /// ExporterException that carries the object id. Without the second check, the AddDays(-1)
        /// steps below would throw ArgumentOutOfRangeException on that value.
        /// </summary>
        private static void Validate(Guid objectId, DateTime? runTime)
        {
            if (!runTime.HasValue) { throw new ExporterException(true, ExceptionErrorCodes.RecurrenceFilterValuesCalculationRunTimeMustNotBeNull, objectId); }
            if (runTime.Value == default(DateTime)) { throw new ExporterException(true, ExceptionErrorCodes.RecurrenceFilterValuesCalculationRuntimeMustNotBeDefault, objectId); }
        }

        public static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceTypeSnapshot snapshot, DateTime? runTime)
        {
            Validate(snapshot.ObjectId, runTime);
            // Each cast assumes RecurrenceType matches the snapshot's actual interface; a mismatch
            // throws InvalidCastException, and an enum value with no case reaches
            // InvalidOperationException.
            switch (snapshot.RecurrenceType)
            {
                case ERecurrenceType.Daily: return FilterValuesFor((IRecurrenceTypeDailySnapshot)snapshot, runTime);
                case ERecurrenceType.Monthly: return FilterValuesFor((IRecurrenceTypeMonthlySnapshot)snapshot, runTime);
                case ERecurrenceType.None: return FilterValuesFor((IRecurrenceTypeNoneSnapshot)snapshot, runTime);
                case ERecurrenceType.Quarterly: return FilterValuesFor((IRecurrenceTypeQuarterlySnapshot)snapshot, runTime);
                case ERecurrenceType.Weekly: return FilterValuesFor((IRecurrenceTypeWeeklySnapshot)snapshot, runTime);
                case ERecurrenceType.Yearly: return FilterValuesFor((IRecurrenceTypeYearlySnapshot)snapshot, runTime);
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Daily is the only type with two settings shapes, so it switches on SettingsType; the
        /// other types each pass one settings interface straight through.
        /// </summary>
        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceTypeDailySnapshot snapshot, DateTime? runTime)
        {
            switch (snapshot.Settings.SettingsType)
            {
                case ERecurrenceDailySettings.Workdays: return FilterValuesFor((IRecurrenceDailyWorkdaysSettingsSnapshot)snapshot.Settings, runTime);
                case ERecurrenceDailySettings.RepeatDays: return FilterValuesFor((IRecurrenceDailyRepeatDaysSettingsSnapshot)snapshot.Settings, runTime);
            }
            throw new InvalidOperationException();
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceTypeMonthlySnapshot snapshot, DateTime? runTime)
        {
            return FilterValuesFor(snapshot.Settings, runTime);
        }
        
        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceTypeNoneSnapshot snapshot, DateTime? runTime)
        {
            return FilterValuesFor(snapshot.Settings, runTime);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceTypeQuarterlySnapshot snapshot, DateTime? runTime)
        {
            return FilterValuesFor(snapshot.Settings, runTime);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceTypeWeeklySnapshot snapshot, DateTime? runTime)
        {
            return FilterValuesFor(snapshot.Settings, runTime);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceTypeYearlySnapshot snapshot, DateTime? runTime)
        {
            return FilterValuesFor(snapshot.Settings, runTime);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceDailyRepeatDaysSettingsSnapshot snapshot, DateTime? runTime)
        {
            Validate(snapshot.ObjectId, runTime);
            if (!runTime.HasValue) { throw new ArgumentException(); }
            // Date drops the time of day, so a run on the 15th at 14:00 yields the 14th as both
            // start and end.
            var t = runTime.Value.Date.AddDays(-1);
            return new ImmutableTuple<DateTime>(t, t);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceDailyWorkdaysSettingsSnapshot snapshot, DateTime? runTime)
        {
            Validate(snapshot.ObjectId, runTime);
            if (!runTime.HasValue) { throw new ArgumentException(); }
            var today = runTime.Value.Date;
            DateTime startDate;
            DateTime endDate;
            // On a Monday the range covers Friday through Sunday, three days; on any other day,
            // including Saturday and Sunday, it is only yesterday. A Monday the 10th gives the 7th
            // to the 9th.
            if (today.DayOfWeek == DayOfWeek.Monday)
            {
                endDate = today.AddDays(-1);
                startDate = today.AddDays(-3);
            }
            else
            {
                startDate = endDate = today.AddDays(-1);
            }

            return new ImmutableTuple<DateTime>(startDate, endDate);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceMonthlySettingsSnapshot snapshot, DateTime? runTime)
        {
            Validate(snapshot.ObjectId, runTime);
            if (!runTime.HasValue) { throw new ArgumentException(); }
            var firstDayOfLastMonth = runTime.Value.Date;
            // Stepping back one day from the 1st of the run month lands on the last day of the
            // previous month, whatever its length. Despite its name, the variable then holds that
            // last day; it also crosses into the previous year when the run month is January.
            firstDayOfLastMonth = new DateTime(firstDayOfLastMonth.Year, firstDayOfLastMonth.Month, 1).AddDays(-1);
            var lastDayOfLastMonth = firstDayOfLastMonth;
            // The start is rebuilt as day 1 of that same month. For example, a run in March of a
            // leap year gives 1 February to 29 February, and a run in January of year Y gives 1 to
            // 31 December of Y-1.
            return new ImmutableTuple<DateTime>(new DateTime(firstDayOfLastMonth.Year, firstDayOfLastMonth.Month, 1), lastDayOfLastMonth);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceNoneSettingsSnapshot snapshot, DateTime? runTime)
        {
            Validate(snapshot.ObjectId, runTime);
            if (!runTime.HasValue) { throw new ArgumentException(); }
            // With no recurrence, the range is just the run date itself.
            var today = runTime.Value.Date;
            return new ImmutableTuple<DateTime>(today, today);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceQuarterlySettingsSnapshot snapshot, DateTime? runTime)
        {
            Validate(snapshot.ObjectId, runTime);
            if (!runTime.HasValue) { throw new ArgumentException(); }
            var today = runTime.Value.Date;
            DateTime startDate;
            DateTime endDate;

            // Chooses the whole calendar quarter before the one that contains the run date, using
            // fixed quarter-end days. A May run gives 1 January to 31 March; a run from January to
            // March gives October to December of the previous year.
            switch (today.Month)
            {
                case 1:
                case 2:
                case 3:
                    var previousYear = today.Year - 1;
                    startDate = new DateTime(previousYear, 10, 1);
                    endDate = new DateTime(previousYear, 12, 31);
                    break;
                case 4:
                case 5:
                case 6:
                    startDate = new DateTime(today.Year, 1, 1);
                    endDate = new DateTime(today.Year, 3, 31);
                    break;
                case 7:
                case 8:
                case 9:
                    startDate = new DateTime(today.Year, 4, 1);
                    endDate = new DateTime(today.Year, 6, 30);
                    break;
                case 10:
                case 11:
                case 12:
                    startDate = new DateTime(today.Year, 7, 1);
                    endDate = new DateTime(today.Year, 9, 30);
                    break;
                default: throw new ArgumentException($"unknown month {today.Month}");
            }

            return new ImmutableTuple<DateTime>(startDate, endDate);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceWeeklySettingsSnapshot snapshot, DateTime? runTime)
        {
            Validate(snapshot.ObjectId, runTime);
            if (!runTime.HasValue) { throw new ArgumentException(); }
            var today = runTime.Value.Date;
            // Covers the seven days ending yesterday, whatever the weekday, so a Wednesday run
            // covers the previous Wednesday through Tuesday.
            var start = today.AddDays(-7);
            var end = today.AddDays(-1);

            return new ImmutableTuple<DateTime>(start, end);
        }

        private static ImmutableTuple<DateTime> FilterValuesFor(IRecurrenceYearlySettingsSnapshot snapshot, DateTime? runTime)
        {
            Validate(snapshot.ObjectId, runTime);
            if (!runTime.HasValue) { throw new ArgumentException(); }
            // Only the year of the run time matters, so any run in year Y gives 1 January to 31
            // December of Y-1.
            var lastYear = runTime.Value.Year - 1;
            var start = new DateTime(lastYear, 1, 1);
            var end = new DateTime(lastYear, 12, 31);

            return new ImmutableTuple<DateTime>(start, end);
        }
    }
}
