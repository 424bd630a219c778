/*
 * Maps a calendar month number 1 to 12 to its position within its quarter, so January, April, July
 * and October give First; any other number throws InvalidOperationException.
 */
using fentaVel.Common.Models.Recurrence.Enums;
using System;

namespace fentaVel.Common.Models.Recurrence.Helper
{
    public static class MonthInQuartalHelper
    {
        public static EMonthInQuartal ToMonthInQuartal(int month)
        {
            switch (month)
            {
                case 1: case 4: case 7: case 10: return EMonthInQuartal.First;
                case 2: case 5: case 8: case 11: return EMonthInQuartal.Second;
                case 3: case 6: case 9: case 12: return EMonthInQuartal.Third;
            }
            throw new InvalidOperationException();
        }
    }
}
