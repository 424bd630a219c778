/*
 * Computes calendar dates for recurrence rules: the nth or last weekday of a month or of a month
 * inside a quarter, a clamped day of month, the nearest listed weekday before or after a date
 * within one Monday-to-Sunday week, and the first day of the next, current or previous month,
 * quarter or year. Most methods rebuild the date with the DateTime constructor and carry the hour,
 * minute, second and millisecond of the input into the result, so callers keep their time of day.
 * The public overloads taking EDayOfWeek convert it with ToDayOfWeek and hand off to private
 * overloads that work on System.DayOfWeek. SetDayOfMonth relies on NextMonth, and
 * SetDayOfMonthInQuartal relies on QuartalStart before delegating to SetDayOfMonth.
 * GetDayInMonthFluentRepeat maps a day back onto the same First to Last buckets that SetDayOfMonth
 * consumes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Helper;

namespace fentaVel.Common.Helpers
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Finds the requested occurrence of a weekday in the month of startDate while keeping its
        /// time of day. For Last it starts on the month's final day and walks backwards, for
        /// example March 2024 with Friday goes from Sunday the 31st back to the 29th. For First to
        /// Fourth it walks forward from day 1 to the first match and adds whole weeks, for example
        /// May 2024 with Second and Monday goes from the 1st (Wednesday) to the 6th and then to the
        /// 13th.
        /// </summary>
        private static DateTime SetDayOfMonth(DateTime startDate, EDayInMonthFluentRepeat repeat, DayOfWeek dayOfWeek)
        {
            if (repeat == EDayInMonthFluentRepeat.Last)
            {
                // NextMonth snaps to day 1 of the following month, so one day back is always the
                // last day of startDate's month, whatever day startDate had.
                startDate = NextMonth(startDate).AddDays(-1);

                // At most six steps back are needed, because every weekday occurs within the last
                // seven days of a month.
                while (startDate.DayOfWeek != dayOfWeek)
                    startDate = startDate.AddDays(-1);

                return startDate;
            }

            // Resets to day 1 so that the forward search below finds the first occurrence and not
            // a later one.
            if (startDate.Day != 1)
            {
                startDate = new DateTime(startDate.Year, startDate.Month, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
            }

            // The first match lies on day 1 to 7, so adding up to 21 days below stays on day 28 or
            // earlier and never leaves the month.
            while (startDate.DayOfWeek != dayOfWeek)
                startDate = startDate.AddDays(1);

            switch (repeat)
            {
                case EDayInMonthFluentRepeat.First:
                    return startDate;
                case EDayInMonthFluentRepeat.Second:
                    return startDate.AddDays(7);
                case EDayInMonthFluentRepeat.Third:
                    return startDate.AddDays(14);
                case EDayInMonthFluentRepeat.Fourth:
                    return startDate.AddDays(21);
                // Last was already handled above, so this branch is reached only by values outside
                // First to Fourth.
                default:
                    throw new InvalidOperationException();
            }
        }

        public static DateTime SetDayOfMonth(DateTime startDate, EDayInMonthFluentRepeat repeat, EDayOfWeek eDayOfWeek)
        {
            return SetDayOfMonth(startDate, repeat, eDayOfWeek.ToDayOfWeek());
        }

        /// <summary>
        /// Places startDate on dayOfMonth within its own month and clamps values past the month's
        /// length, while keeping year, month and time. For example 31 in April gives the 30th, and
        /// 30 in February gives the 28th in 2023 and the 29th in 2024. Values below 1 are not
        /// clamped and reach the DateTime constructor, which throws ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime SetDayOfMonth(DateTime startDate, int dayOfMonth)
        {
            // These seven months have 31 days, so only requests above 31 are cut back.
            if (startDate.Month == 1 || startDate.Month == 3 || startDate.Month == 5 || startDate.Month == 7
                 || startDate.Month == 8 || startDate.Month == 10 || startDate.Month == 12)
                return new DateTime(startDate.Year, startDate.Month, dayOfMonth >= 31 ? 31 : dayOfMonth, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
            // February clamps anything above 28 to its real last day, which DateTime.IsLeapYear
            // decides.
            if (startDate.Month == 2)
            {
                if (dayOfMonth > 28)
                {
                    return new DateTime(startDate.Year, startDate.Month, DateTime.IsLeapYear(startDate.Year) ? 29 : 28, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                }

                return new DateTime(startDate.Year, startDate.Month, dayOfMonth, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
            }

            // Only the 30-day months April, June, September and November reach this line.
            return new DateTime(startDate.Year, startDate.Month, dayOfMonth >= 30 ? 30 : dayOfMonth, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
        }

        /// <summary>
        /// Builds day 1 of the target month first, so the intermediate date is always valid;
        /// keeping startDate's own day could fail, for example the 31st carried into February.
        /// SetDayOfMonth then clamps dayOfMonth to that month's length.
        /// </summary>
        public static DateTime SetMonthAndDayOfMonth(DateTime startDate, EMonthOfYear monthOfYear, int dayOfMonth)
        {
            return SetDayOfMonth(new DateTime(startDate.Year, MonthOfYearHelper.ToInt(monthOfYear), 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond), dayOfMonth);
        }

        /// <summary>
        /// Moves to the first day of startDate's quarter, steps 0, 1 or 2 months forward, and
        /// applies the weekday rule there. For example 20 August 2024 with Third, First and Monday
        /// goes to 1 July, then to 1 September (a Sunday), then to Monday 2 September.
        /// </summary>
        private static DateTime SetDayOfMonthInQuartal(DateTime startDate, EMonthInQuartal monthInQuartal, EDayInMonthFluentRepeat repeat, DayOfWeek dayOfWeek)
        {
            startDate = QuartalStart(startDate);

            switch (monthInQuartal)
            {
                case EMonthInQuartal.First:
                    return SetDayOfMonth(startDate, repeat, dayOfWeek);
                case EMonthInQuartal.Second:
                    return SetDayOfMonth(startDate.AddMonths(1), repeat, dayOfWeek);
                case EMonthInQuartal.Third:
                    return SetDayOfMonth(startDate.AddMonths(2), repeat, dayOfWeek);
                default:
                    throw new ArgumentOutOfRangeException(nameof(monthInQuartal), monthInQuartal, null);
            }
        }

        public static DateTime SetDayOfMonthInQuartal(DateTime startDate, EMonthInQuartal monthInQuartal, EDayInMonthFluentRepeat repeat, EDayOfWeek eDayOfWeek)
        {
            return SetDayOfMonthInQuartal(startDate, monthInQuartal, repeat, eDayOfWeek.ToDayOfWeek());
        }

        /// <summary>
        /// Index 0 holds the date at midnight, and index 1 holds the time of day placed on 1
        /// January of year 1.
        /// </summary>
        private static DateTime[] SplitInDateAndTime(DateTime dateTime)
        {
            return new[]
            {
                new DateTime(dateTime.Year, dateTime.Month, dateTime.Day),
                new DateTime(1, 1, 1, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond)
            };
        }

        /// <summary>
        /// Compares calendar fields only, so the time of day and DateTimeKind play no part.
        /// </summary>
        public static bool IsSameDay(DateTime one, DateTime other)
            => one.Year == other.Year && one.Month == other.Month && one.Day == other.Day;

        /// <summary>
        /// Returns midnight at the start of the given day.
        /// </summary>
        public static DateTime LowerDayBound(DateTime day)
        {
            return SplitInDateAndTime(day)[0];
        }

        /// <summary>
        /// Returns midnight of the following day, for example 13 May 2024 15:30 gives 14 May 2024
        /// 00:00.
        /// </summary>
        public static DateTime UpperDayBound(DateTime day)
        {
            return LowerDayBound(day).AddDays(1);
        }

        /// <summary>
        /// Looks only at the days after startDate up to the Sunday of the same week and returns the
        /// nearest one in daysInWeek, keeping the time of day. For example a Wednesday with Monday
        /// and Friday in the list gives the Friday two days later. Sunday has no case, so it always
        /// yields null, as does any day for which no later listed day remains in that week.
        /// </summary>
        private static DateTime? NextDayInListForWeek(DateTime startDate, ICollection<DayOfWeek> daysInWeek)
        {
            // The cases test the candidate days in increasing distance, so the first one found is
            // the closest.
            switch (startDate.DayOfWeek)
            {
                case DayOfWeek.Saturday:
                    if (daysInWeek.Contains(DayOfWeek.Sunday))
                        return startDate.AddDays(1);
                    break;
                case DayOfWeek.Friday:
                    if (daysInWeek.Contains(DayOfWeek.Saturday))
                        return startDate.AddDays(1);
                    else if (daysInWeek.Contains(DayOfWeek.Sunday))
                        return startDate.AddDays(2);
                    break;
                case DayOfWeek.Thursday:
                    if (daysInWeek.Contains(DayOfWeek.Friday))
                        return startDate.AddDays(1);
                    else if (daysInWeek.Contains(DayOfWeek.Saturday))
                        return startDate.AddDays(2);
                    else if (daysInWeek.Contains(DayOfWeek.Sunday))
                        return startDate.AddDays(3);
                    break;
                case DayOfWeek.Wednesday:
                    if (daysInWeek.Contains(DayOfWeek.Thursday))
                        return startDate.AddDays(1);
                    else if (daysInWeek.Contains(DayOfWeek.Friday))
                        return startDate.AddDays(2);
                    else if (daysInWeek.Contains(DayOfWeek.Saturday))
                        return startDate.AddDays(3);
                    else if (daysInWeek.Contains(DayOfWeek.Sunday))
                        return startDate.AddDays(4);
                    break;
                case DayOfWeek.Tuesday:
                    if (daysInWeek.Contains(DayOfWeek.Wednesday))
                        return startDate.AddDays(1);
                    else if (daysInWeek.Contains(DayOfWeek.Thursday))
                        return startDate.AddDays(2);
                    else if (daysInWeek.Contains(DayOfWeek.Friday))
                        return startDate.AddDays(3);
                    else if (daysInWeek.Contains(DayOfWeek.Saturday))
                        return startDate.AddDays(4);
                    else if (daysInWeek.Contains(DayOfWeek.Sunday))
                        return startDate.AddDays(5);
                    break;
                case DayOfWeek.Monday:
                    if (daysInWeek.Contains(DayOfWeek.Tuesday))
                        return startDate.AddDays(1);
                    else if (daysInWeek.Contains(DayOfWeek.Wednesday))
                        return startDate.AddDays(2);
                    else if (daysInWeek.Contains(DayOfWeek.Thursday))
                        return startDate.AddDays(3);
                    else if (daysInWeek.Contains(DayOfWeek.Friday))
                        return startDate.AddDays(4);
                    else if (daysInWeek.Contains(DayOfWeek.Saturday))
                        return startDate.AddDays(5);
                    else if (daysInWeek.Contains(DayOfWeek.Sunday))
                        return startDate.AddDays(6);
                    break;
            }

            return null;
        }
	    
	    /// <summary>
		/// startDate is not included in this calculation
		/// </summary>
        public static DateTime? NextDayInListForWeek(DateTime startDate, IEnumerable<EDayOfWeek> daysInWeek)
            => NextDayInListForWeek(startDate, (ICollection<DayOfWeek>)daysInWeek.ToDayOfWeek());

        /// <summary>
        /// The mirror image of NextDayInListForWeek: it looks back only as far as the Monday of the
        /// same week and returns the closest listed day, keeping the time of day. For example a
        /// Saturday with Tuesday and Thursday listed gives the Thursday two days earlier. Monday
        /// has no case, so it always yields null.
        /// </summary>
        private static DateTime? PreviousDayInListForWeek(DateTime startDate, ICollection<DayOfWeek> daysInWeek)
        {
            switch (startDate.DayOfWeek)
            {
                case DayOfWeek.Tuesday:
                    if (daysInWeek.Contains(DayOfWeek.Monday))
                        return startDate.AddDays(-1);
                    break;
                case DayOfWeek.Wednesday:
                    if (daysInWeek.Contains(DayOfWeek.Tuesday))
                        return startDate.AddDays(-1);
                    else if (daysInWeek.Contains(DayOfWeek.Monday))
                        return startDate.AddDays(-2);
                    break;
                case DayOfWeek.Thursday:
                    if (daysInWeek.Contains(DayOfWeek.Wednesday))
                        return startDate.AddDays(-1);
                    else if (daysInWeek.Contains(DayOfWeek.Tuesday))
                        return startDate.AddDays(-2);
                    else if (daysInWeek.Contains(DayOfWeek.Monday))
                        return startDate.AddDays(-3);
                    break;
                case DayOfWeek.Friday:
                    if (daysInWeek.Contains(DayOfWeek.Thursday))
                        return startDate.AddDays(-1);
                    else if (daysInWeek.Contains(DayOfWeek.Wednesday))
                        return startDate.AddDays(-2);
                    else if (daysInWeek.Contains(DayOfWeek.Tuesday))
                        return startDate.AddDays(-3);
                    else if (daysInWeek.Contains(DayOfWeek.Monday))
                        return startDate.AddDays(-4);
                    break;
                case DayOfWeek.Saturday:
                    if (daysInWeek.Contains(DayOfWeek.Friday))
                        return startDate.AddDays(-1);
                    else if (daysInWeek.Contains(DayOfWeek.Thursday))
                        return startDate.AddDays(-2);
                    else if (daysInWeek.Contains(DayOfWeek.Wednesday))
                        return startDate.AddDays(-3);
                    else if (daysInWeek.Contains(DayOfWeek.Tuesday))
                        return startDate.AddDays(-4);
                    else if (daysInWeek.Contains(DayOfWeek.Monday))
                        return startDate.AddDays(-5);
                    break;
                case DayOfWeek.Sunday:
                    if (daysInWeek.Contains(DayOfWeek.Saturday))
                        return startDate.AddDays(-1);
                    else if (daysInWeek.Contains(DayOfWeek.Friday))
                        return startDate.AddDays(-2);
                    else if (daysInWeek.Contains(DayOfWeek.Thursday))
                        return startDate.AddDays(-3);
                    else if (daysInWeek.Contains(DayOfWeek.Wednesday))
                        return startDate.AddDays(-4);
                    else if (daysInWeek.Contains(DayOfWeek.Tuesday))
                        return startDate.AddDays(-5);
                    else if (daysInWeek.Contains(DayOfWeek.Monday))
                        return startDate.AddDays(-6);
                    break;
            }

            return null;
        }
	    
	    /// <summary>
		/// startDate is not included in this calculation
		/// </summary>
        public static DateTime? PreviousDayInListForWeek(DateTime startDate, IEnumerable<EDayOfWeek> daysInWeek)
            => PreviousDayInListForWeek(startDate, (ICollection<DayOfWeek>)daysInWeek.ToDayOfWeek());

        /// <summary>
        /// Always returns a later date with the same time of day, so a Monday moves a full week
        /// ahead instead of returning itself.
        /// </summary>
        public static DateTime NextMonday(DateTime startDate)
        {
            switch (startDate.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return startDate.AddDays(7);
                case DayOfWeek.Tuesday:
                    return startDate.AddDays(6);
                case DayOfWeek.Wednesday:
                    return startDate.AddDays(5);
                case DayOfWeek.Thursday:
                    return startDate.AddDays(4);
                case DayOfWeek.Friday:
                    return startDate.AddDays(3);
                case DayOfWeek.Saturday:
                    return startDate.AddDays(2);
                case DayOfWeek.Sunday:
                    return startDate.AddDays(1);
                // The seven cases cover every value DateTime.DayOfWeek can return.
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Always returns an earlier date, so a Sunday moves a full week back instead of returning
        /// itself.
        /// </summary>
        public static DateTime LastSunday(DateTime startDate)
        {
            switch (startDate.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return startDate.AddDays(-1);
                case DayOfWeek.Tuesday:
                    return startDate.AddDays(-2);
                case DayOfWeek.Wednesday:
                    return startDate.AddDays(-3);
                case DayOfWeek.Thursday:
                    return startDate.AddDays(-4);
                case DayOfWeek.Friday:
                    return startDate.AddDays(-5);
                case DayOfWeek.Saturday:
                    return startDate.AddDays(-6);
                case DayOfWeek.Sunday:
                    return startDate.AddDays(-7);
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Snaps to day 1 before AddMonths, so the result is always the first of the next month,
        /// for example 31 January gives 1 February with the time kept.
        /// </summary>
        public static DateTime NextMonth(DateTime startDate)
        {
            return new DateTime(startDate.Year, startDate.Month, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond).AddMonths(1);
        }
 
        /// <summary>
        /// Like NextMonth but one month back, for example 31 March gives 1 February.
        /// </summary>
        public static DateTime PreviousMonth(DateTime startDate)
        {
            return new DateTime(startDate.Year, startDate.Month, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond).AddMonths(-1);
        }

        /// <summary>
        /// Quarters start on 1 January, 1 April, 1 July and 1 October; the fourth quarter rolls
        /// into the next year, for example 15 November 2024 gives 1 January 2025.
        /// </summary>
        public static DateTime NextQuartalStart(DateTime startDate)
        {
            switch (startDate.Month)
            {
                case 1:
                case 2:
                case 3:
                    return new DateTime(startDate.Year, 4, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 4:
                case 5:
                case 6:
                    return new DateTime(startDate.Year, 7, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 7:
                case 8:
                case 9:
                    return new DateTime(startDate.Year, 10, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 10:
                case 11:
                case 12:
                    return new DateTime(startDate.Year + 1, 1, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Returns the first day of the quarter that contains startDate, with its time of day kept.
        /// </summary>
        private static DateTime QuartalStart(DateTime startDate)
        {
            switch (startDate.Month)
            {
                case 1:
                case 2:
                case 3:
                    return new DateTime(startDate.Year, 1, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 4:
                case 5:
                case 6:
                    return new DateTime(startDate.Year, 4, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 7:
                case 8:
                case 9:
                    return new DateTime(startDate.Year, 7, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 10:
                case 11:
                case 12:
                    return new DateTime(startDate.Year, 10, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Returns the start of the quarter before the current one; the first quarter rolls back
        /// into the previous year, for example February 2024 gives 1 October 2023.
        /// </summary>
        public static DateTime PreviousQuartalStart(DateTime startDate)
        {
            switch (startDate.Month)
            {
                case 10:
                case 11:
                case 12:
                    return new DateTime(startDate.Year, 7, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 7:
                case 8:
                case 9:
                    return new DateTime(startDate.Year, 4, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 4:
                case 5:
                case 6:
                    return new DateTime(startDate.Year, 1, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                case 1:
                case 2:
                case 3:
                    return new DateTime(startDate.Year - 1, 10, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond);
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Returns 1 January of the following year with the time of day kept.
        /// </summary>
        public static DateTime NextYear(DateTime startDate)
        {
            return new DateTime(startDate.Year, 1, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond).AddYears(1);
        }

        /// <summary>
        /// Returns 1 January of the preceding year with the time of day kept.
        /// </summary>
        public static DateTime PreviousYear(DateTime startDate)
        {
            return new DateTime(startDate.Year, 1, 1, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond).AddYears(-1);
        }

        /// <summary>
        /// Buckets the day of month into seven-day blocks: days 1 to 7 give First, 8 to 14 Second,
        /// 15 to 21 Third, 22 to 28 Fourth and 29 to 31 Last. For example 13 May gives Second,
        /// which SetDayOfMonth turns back into the second Monday of May 2024, the 13th. A day from
        /// 22 to 28 gives Fourth even when it is the last such weekday of its month.
        /// </summary>
        public static EDayInMonthFluentRepeat GetDayInMonthFluentRepeat(DateTime startDate)
        {
            switch (startDate.Day)
            {
                case <= 7:
                    return EDayInMonthFluentRepeat.First;
                case <= 14:
                    return EDayInMonthFluentRepeat.Second;
                case <= 21:
                    return EDayInMonthFluentRepeat.Third;
                case <= 28:
                    return EDayInMonthFluentRepeat.Fourth;
                default:
                    return EDayInMonthFluentRepeat.Last;
            }
        }
    }
}
