/*
 * Checks monthly fixed-day settings. Validate runs the shared monthly check, which also covers
 * MonthCount, then requires the FixDayInMonth settings type and a DayOfMonth from 1 to 31.
 * ValidateDayOfMonth applies the same range to text after ValidateDayOfMonthIsInt parses it. Each
 * failure throws an ExporterException with the object's id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using System;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceMonthlyFixDayInMonthSettingsValidator
    {
        public static void Validate(IRecurrenceMonthlyFixDayInMonthSettings obj)
        {
            RecurrenceMonthlySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceMonthlySettings.FixDayInMonth)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlyFixDayInMonthSettingsTypeInvalid, obj.ObjectId);
            }

            ValidateDayOfMonthInRange(obj.ObjectId, obj.DayOfMonth);
        }

        public static void ValidateDayOfMonth(Guid objectId, string dayOfMonth)
        {
            var dayOfMonthAsInt = ValidateDayOfMonthIsInt(objectId, dayOfMonth);

            ValidateDayOfMonthInRange(objectId, dayOfMonthAsInt);
        }

        public static int ValidateDayOfMonthIsInt(Guid objectId, string dayOfMonth)
        {
            if (string.IsNullOrWhiteSpace(dayOfMonth))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlyFixDayInMonthDayMustBeInteger, objectId);
            }

            // TryParse rejects decimals and values outside int range, so "31.0" or "99999999999"
            // get the must-be-integer code. "-1" parses and then fails the range check.
            if (int.TryParse(dayOfMonth, out var asInt))
            {
                return asInt;
            }

            throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlyFixDayInMonthDayMustBeInteger, objectId);
        }

        public static void ValidateDayOfMonthInRange(Guid objectId, int dayOfMonth)
        {
            if (dayOfMonth <= 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlyFixDayInMonthSettingsDayMustBePositive, objectId);
            }

            // The upper bound does not depend on any month: 31 always passes here, and 32 is
            // rejected.
            if (dayOfMonth > 31)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlyFixDayInMonthSettingsDayMustBeSmaller32, objectId);
            }
        }
    }
}
