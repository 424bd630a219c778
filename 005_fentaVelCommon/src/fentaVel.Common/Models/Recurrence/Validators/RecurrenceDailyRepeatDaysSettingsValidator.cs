/*
 * Checks daily repeat-days settings. Validate runs the shared daily check, then requires the
 * RepeatDays settings type and a positive DayCount. ValidateDayCount applies the same count rule
 * to text, first parsing it with ValidateDayCountIsInt. Each failure throws an ExporterException
 * that carries the object's id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using System;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceDailyRepeatDaysSettingsValidator
    {
        public static void Validate(IRecurrenceDailyRepeatDaysSettings obj)
        {
            // The shared check runs first, so a wrong recurrence type is reported before any
            // settings-type or count error.
            RecurrenceDailySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceDailySettings.RepeatDays)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceDailyRepeatDaysSettingsTypeInvalid, obj.ObjectId);
            }

            ValidateDayCountIsPositive(obj.ObjectId, obj.DayCount);
        }

        public static void ValidateDayCount(Guid objectId, string dayCount)
        {
            var dayCountAsInt = ValidateDayCountIsInt(objectId, dayCount);

            ValidateDayCountIsPositive(objectId, dayCountAsInt);
        }

        public static int ValidateDayCountIsInt(Guid objectId, string dayCount)
        {
            if (string.IsNullOrWhiteSpace(dayCount))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceDailyRepeatDaysDayCountMustBeInteger, objectId);
            }

            // Blank text gets the same must-be-integer code as text that TryParse rejects, such as
            // "1.5" or a value beyond int range. "-3" parses and then fails the positive check.
            if (int.TryParse(dayCount, out var asInt))
            {
                return asInt;
            }

            throw new ExporterException(true, ExceptionErrorCodes.RecurrenceDailyRepeatDaysDayCountMustBeInteger, objectId);
        }

        public static void ValidateDayCountIsPositive(Guid objectId, int dayCount)
        {
            if (dayCount <= 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceDailyRepeatDaysDayCountMustBePositive, objectId);
            }
        }
    }
}
