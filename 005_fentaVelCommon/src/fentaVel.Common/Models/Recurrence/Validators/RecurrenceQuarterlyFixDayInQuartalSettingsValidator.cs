/*
 * Checks quarterly fixed-day settings. Validate runs the shared quarterly check, which covers the
 * recurrence type and QuartalCount, then requires the FixDayInQuartal settings type and a
 * DayInQuartal from 1 to 92. ValidateDayInQuartal applies the same range to text after
 * ValidateDayInQuartalIsInt parses it. Each failure throws an ExporterException with the object's
 * id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using System;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceQuarterlyFixDayInQuartalSettingsValidator
    {
        public static void Validate(IRecurrenceQuarterlyFixDayInQuartalSettings obj)
        {
            RecurrenceQuarterlySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceQuarterlySettings.FixDayInQuartal)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlyFixDayInQuartalSettingsTypeInvalid, obj.ObjectId);
            }

            ValidateDayInQuartalIsInRange(obj.ObjectId, obj.DayInQuartal);
        }

        public static void ValidateDayInQuartal(Guid objectId, string dayInQuartal)
        {
            var dayInQuartalAsInt = ValidateDayInQuartalIsInt(objectId, dayInQuartal);

            ValidateDayInQuartalIsInRange(objectId, dayInQuartalAsInt);
        }

        public static int ValidateDayInQuartalIsInt(Guid objectId, string dayInQuartal)
        {
            if (string.IsNullOrWhiteSpace(dayInQuartal))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlyFixDayInQuartalSettingsDayInQuartalMustBeInteger, objectId);
            }

            // Blank text, decimals such as "4.5" and values beyond int range all end in the
            // must-be-integer code. "-7" parses and is then rejected by the range check.
            if (int.TryParse(dayInQuartal, out var asInt))
            {
                return asInt;
            }

            throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlyFixDayInQuartalSettingsDayInQuartalMustBeInteger, objectId);
        }

        public static void ValidateDayInQuartalIsInRange(Guid objectId, int dayInQuartal)
        {
            // Two separate bounds give two error codes: 0 or less fails as not positive, and 93 or
            // more fails as too large. So 1 and 92 are the edge values that pass.
            if (dayInQuartal <= 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlyFixDayInQuartalSettingsDayInQuartalMustBePositive, objectId);
            }

            if (dayInQuartal > 92)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlyFixDayInQuartalSettingsDayInQuartalMustBeSmaller93, objectId);
            }
        }
    }
}
