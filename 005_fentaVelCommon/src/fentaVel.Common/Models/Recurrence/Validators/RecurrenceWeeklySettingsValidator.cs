/*
 * Holds the checks shared by the weekly settings. Validate requires recurrence type Weekly and a
 * positive WeekCount, and the repeat-weeks validator calls it first. ValidateWeekCount handles a
 * week count given as text: it parses with ValidateWeekCountIsInt and then applies
 * ValidateWeekCountIsPositive.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using System;


namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceWeeklySettingsValidator
    {
        public static void Validate(IRecurrenceWeeklySettings obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Weekly)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceWeeklySettingsRecurrenceTypeInvalid, obj.ObjectId);
            }

            ValidateWeekCountIsPositive(obj.ObjectId, obj.WeekCount);
        }

        public static void ValidateWeekCount(Guid objectId, string weekCount)
        {
            var weekCountAsInt = ValidateWeekCountIsInt(objectId, weekCount);

            ValidateWeekCountIsPositive(objectId, weekCountAsInt);
        }

        public static int ValidateWeekCountIsInt(Guid objectId, string weekCount)
        {
            // Blank input is rejected before parsing, with the same code as unparsable text.
            if (string.IsNullOrWhiteSpace(weekCount))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceWeeklyWeekCountMustBeInteger, objectId);
            }

            // int.TryParse uses default integer parsing, so " 2 " and "+2" both yield 2. "2w" or a
            // number beyond int range falls through to the throw.
            if (int.TryParse(weekCount, out var asInt))
            {
                return asInt;
            }

            throw new ExporterException(true, ExceptionErrorCodes.RecurrenceWeeklyWeekCountMustBeInteger, objectId);
        }

        public static void ValidateWeekCountIsPositive(Guid objectId, int weekCount)
        {
            if (weekCount <= 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceWeeklyWeekCountMustBePositive, objectId);
            }
        }
    }
}
