/*
 * Converts between the recurrence model's EDayOfWeek and System.DayOfWeek, one value or a whole
 * sequence at a time. Each member is mapped by name in a switch, so the conversion does not depend
 * on either enum's underlying numbers. The sequence overloads project each element through the
 * single-value overload and build a List, which keeps order and duplicates.
 * DayOfWeekHelperExtension offers the same four conversions as extension methods that only forward
 * to DayOfWeekHelper.
 */
using fentaVel.Common.Models.Recurrence.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.Models.Recurrence.Helper
{
    public static class DayOfWeekHelper
    {
        public static DayOfWeek ToDayOfWeek(EDayOfWeek eDayOfWeek)
        {
            switch (eDayOfWeek)
            {
                case EDayOfWeek.Monday: return DayOfWeek.Monday;
                case EDayOfWeek.Tuesday: return DayOfWeek.Tuesday;
                case EDayOfWeek.Wednesday: return DayOfWeek.Wednesday;
                case EDayOfWeek.Thursday: return DayOfWeek.Thursday;
                case EDayOfWeek.Friday: return DayOfWeek.Friday;
                case EDayOfWeek.Saturday: return DayOfWeek.Saturday;
                case EDayOfWeek.Sunday: return DayOfWeek.Sunday;
            }
            // Reached by any EDayOfWeek value outside the seven named members, for example an
            // integer cast to the enum.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// ToList runs the conversion at once, so an unmapped element throws here rather than on
        /// later enumeration; a null sequence makes Select throw ArgumentNullException.
        /// </summary>
        public static List<DayOfWeek> ToDayOfWeek(IEnumerable<EDayOfWeek> eDayOfWeek) { return eDayOfWeek.Select(ToDayOfWeek).ToList(); }

        public static EDayOfWeek ToEDayOfWeek(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday: return EDayOfWeek.Monday;
                case DayOfWeek.Tuesday: return EDayOfWeek.Tuesday;
                case DayOfWeek.Wednesday: return EDayOfWeek.Wednesday;
                case DayOfWeek.Thursday: return EDayOfWeek.Thursday;
                case DayOfWeek.Friday: return EDayOfWeek.Friday;
                case DayOfWeek.Saturday: return EDayOfWeek.Saturday;
                case DayOfWeek.Sunday: return EDayOfWeek.Sunday;
            }
            // Only a DayOfWeek cast from an integer outside the seven defined days gets here.
            throw new InvalidOperationException();
        }

        public static List<EDayOfWeek> ToEDayOfWeek(IEnumerable<DayOfWeek> dayOfWeek) { return dayOfWeek.Select(ToEDayOfWeek).ToList(); }
    }

    public static class DayOfWeekHelperExtension
    {
        public static DayOfWeek ToDayOfWeek(this EDayOfWeek eDayOfWeek) { return DayOfWeekHelper.ToDayOfWeek(eDayOfWeek); }
        public static List<DayOfWeek> ToDayOfWeek(this IEnumerable<EDayOfWeek> eDayOfWeek) { return DayOfWeekHelper.ToDayOfWeek(eDayOfWeek); }
        public static EDayOfWeek ToEDayOfWeek(this DayOfWeek dayOfWeek) { return DayOfWeekHelper.ToEDayOfWeek(dayOfWeek); }
        public static List<EDayOfWeek> ToEDayOfWeek(this IEnumerable<DayOfWeek> dayOfWeek) { return DayOfWeekHelper.ToEDayOfWeek(dayOfWeek); }
    }
}
