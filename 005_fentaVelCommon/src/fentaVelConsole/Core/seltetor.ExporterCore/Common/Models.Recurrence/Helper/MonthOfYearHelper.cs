/*
 * Converts in both directions between EMonthOfYear members and calendar month numbers 1 to 12,
 * using explicit switch tables. Because of this, ToMonthOfYear(ToInt(m)) gives back m for every
 * named member, and neither direction depends on the enum's underlying values. Input outside the
 * tables throws InvalidOperationException instead of returning a default.
 */
using fentaVel.Common.Models.Recurrence.Enums;
using System;

namespace fentaVel.Common.Models.Recurrence.Helper
{
    public static class MonthOfYearHelper
    {
        public static int ToInt(EMonthOfYear monthOfYear)
        {
            switch (monthOfYear)
            {
                case EMonthOfYear.January: return 1;
                case EMonthOfYear.February: return 2;
                case EMonthOfYear.March: return 3;
                case EMonthOfYear.April: return 4;
                case EMonthOfYear.May: return 5;
                case EMonthOfYear.June: return 6;
                case EMonthOfYear.July: return 7;
                case EMonthOfYear.August: return 8;
                case EMonthOfYear.September: return 9;
                case EMonthOfYear.October: return 10;
                case EMonthOfYear.November: return 11;
                case EMonthOfYear.December: return 12;
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Takes the 1-based numbers used by DateTime.Month, so 0 or 13 falls through to the throw
        /// below.
        /// </summary>
        public static EMonthOfYear ToMonthOfYear(int month)
        {
            switch (month)
            {
                case 1: return EMonthOfYear.January;
                case 2: return EMonthOfYear.February;
                case 3: return EMonthOfYear.March;
                case 4: return EMonthOfYear.April;
                case 5: return EMonthOfYear.May;
                case 6: return EMonthOfYear.June;
                case 7: return EMonthOfYear.July;
                case 8: return EMonthOfYear.August;
                case 9: return EMonthOfYear.September;
                case 10: return EMonthOfYear.October;
                case 11: return EMonthOfYear.November;
                case 12: return EMonthOfYear.December;
            }
            throw new InvalidOperationException();
        }
    }
}
