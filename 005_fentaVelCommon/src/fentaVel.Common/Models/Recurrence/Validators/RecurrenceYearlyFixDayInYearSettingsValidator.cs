/*
 * Checks yearly fixed-day settings. Validate runs the shared yearly check, then requires the
 * FixDayInYear settings type, then checks DayInMonth against the length of MonthOfYear.
 * ValidateDayInMonth does the same for text, first parsing it with ValidateDayInMonthIsInt. Each
 * rule failure throws an ExporterException that carries the object's id and a code naming the
 * bound.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using System;



namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceYearlyFixDayInYearSettingsValidator
    {
        public static void Validate(IRecurrenceYearlyFixDayInYearSettings obj)
        {
            RecurrenceYearlySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceYearlySettings.FixDayInYear)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyFixDayInYearInvalidType, obj.ObjectId);
            }

            ValidateDayInMonthIsInRange(obj.ObjectId, obj.MonthOfYear, obj.DayInMonth);
        }

        public static void ValidateDayInMonth(Guid objectId, EMonthOfYear monthOfYear, string dayInMonth)
        {
            var dayInMonthAsInt = ValidateDayInMonthIsInt(objectId, dayInMonth);

            ValidateDayInMonthIsInRange(objectId, monthOfYear, dayInMonthAsInt);
        }

        public static int ValidateDayInMonthIsInt(Guid objectId, string dayInMonth)
        {
            if (string.IsNullOrWhiteSpace(dayInMonth))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyFixDayInYearDayInMonthMustBeInteger, objectId);
            }

            // A TryParse failure, as for "3rd" or a value beyond int range, shares one error code
            // with blank text. "-1" parses and is then caught as not positive.
            if (int.TryParse(dayInMonth, out var asInt))
            {
                return asInt;
            }

            throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyFixDayInYearDayInMonthMustBeInteger, objectId);
        }

        public static void ValidateDayInMonthIsInRange(Guid objectId, EMonthOfYear monthOfYear, int dayInMonth)
        {
            // The lower bound is the same for every month and is checked before the month is
            // examined. So 0 fails as not positive even for an unrecognised month value.
            if (dayInMonth <= 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyFixDayInYearDayInMonthMustBePositive, objectId);
            }

            switch (monthOfYear)
            {
                // Months of 31 days accept 1 to 31, and 32 is rejected.
                case EMonthOfYear.January:
                case EMonthOfYear.March:
                case EMonthOfYear.May:
                case EMonthOfYear.July:
                case EMonthOfYear.August:
                case EMonthOfYear.October:
                case EMonthOfYear.December:
                    if (dayInMonth > 31)
                    {
                        throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyFixDayInYearDayInMonthMustBeSmaller32, objectId);
                    }
                    break;
                case EMonthOfYear.February:
                    // February allows up to 29 whatever the year, so 29 February passes here even
                    // for a year that lacks that day. 30 is rejected.
                    if (dayInMonth > 29)
                    {
                        throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyFixDayInYearDayInMonthMustBeSmaller30, objectId);
                    }
                    break;
                // These four months accept 1 to 30, so 31 April fails with the smaller-31 code.
                case EMonthOfYear.April:
                case EMonthOfYear.June:
                case EMonthOfYear.September:
                case EMonthOfYear.November:
                    if (dayInMonth > 30)
                    {
                        throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyFixDayInYearDayInMonthMustBeSmaller31, objectId);
                    }
                    break;
                default:
                    // A month value outside the twelve listed cases, such as an arbitrary integer
                    // cast to EMonthOfYear, throws InvalidOperationException rather than an
                    // ExporterException.
                    throw new InvalidOperationException();
            }
        }
    }
}
