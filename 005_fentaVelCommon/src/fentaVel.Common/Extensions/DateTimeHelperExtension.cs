/*
 * Exposes the DateTimeHelper calendar functions as extension methods on DateTime, so calls can be
 * chained, for example date.NextMonth().SetDayOfMonth(1). Each method passes its receiver and
 * arguments unchanged to the DateTimeHelper method of the same name and returns its result. No
 * logic lives here, so month-end handling, quartal boundaries and the treatment of out-of-range
 * day numbers are all decided by DateTimeHelper.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Helpers;
using fentaVel.Common.Models.Recurrence.Enums;

namespace fentaVel.Common.Extensions
{
    /// <summary>
    /// Extension methods of <see cref="DateTimeHelper"/> for <see cref="DateTime"/>.
    /// </summary>
    public static class DateTimeHelperExtension
    {
        public static DateTime NextMonth(this DateTime startDate) { return DateTimeHelper.NextMonth(startDate); }

        public static DateTime PreviousMonth(this DateTime startDate) { return DateTimeHelper.PreviousMonth(startDate); }

        public static DateTime NextYear(this DateTime startDate) { return DateTimeHelper.NextYear(startDate); }

        public static DateTime PreviousYear(this DateTime startDate) { return DateTimeHelper.PreviousYear(startDate); }

        public static DateTime NextQuartalStart(this DateTime startDate) { return DateTimeHelper.NextQuartalStart(startDate); }

        public static DateTime PreviousQuartalStart(this DateTime startDate) { return DateTimeHelper.PreviousQuartalStart(startDate); }

        public static DateTime NextMonday(this DateTime startDate) { return DateTimeHelper.NextMonday(startDate); }

        public static DateTime LastSunday(this DateTime startDate) { return DateTimeHelper.LastSunday(startDate); }

        /// <summary>
        /// The two list lookups return DateTime? as DateTimeHelper does, so callers must handle
        /// null where no matching day is returned. The weekday sequence is passed on as given, with
        /// no check made here.
        /// </summary>
        public static DateTime? NextDayInListForWeek(this DateTime startDate, IEnumerable<EDayOfWeek> daysInWeek) { return DateTimeHelper.NextDayInListForWeek(startDate, daysInWeek); }

        public static DateTime? PreviousDayInListForWeek(this DateTime startDate, IEnumerable<EDayOfWeek> daysInWeek) { return DateTimeHelper.PreviousDayInListForWeek(startDate, daysInWeek); }

        /// <summary>
        /// The two SetDayOfMonth overloads are told apart by argument types. One takes a day
        /// number, and the other takes a repeat and a weekday.
        /// </summary>
        public static DateTime SetDayOfMonth(this DateTime startDate, int dayOfMonth) { return DateTimeHelper.SetDayOfMonth(startDate, dayOfMonth); }

        public static DateTime SetDayOfMonth(this DateTime startDate, EDayInMonthFluentRepeat repeat, EDayOfWeek day) { return DateTimeHelper.SetDayOfMonth(startDate, repeat, day); }

        public static DateTime SetMonthAndDayOfMonth(this DateTime startDate, EMonthOfYear monthOfYear, int dayOfMonth) { return DateTimeHelper.SetMonthAndDayOfMonth(startDate, monthOfYear, dayOfMonth); }

        /// <summary>
        /// The quartal variant puts the month within the quartal ahead of the repeat and the
        /// weekday, in the same order as DateTimeHelper expects.
        /// </summary>
        public static DateTime SetDayOfMonthInQuartal(this DateTime startDate, EMonthInQuartal monthInQuartal, EDayInMonthFluentRepeat repeat, EDayOfWeek day) { return DateTimeHelper.SetDayOfMonthInQuartal(startDate, monthInQuartal, repeat, day); }
    }
}
