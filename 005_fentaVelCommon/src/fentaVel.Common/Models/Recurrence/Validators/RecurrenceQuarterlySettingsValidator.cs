/*
 * Holds the checks shared by the quarterly settings. Validate requires recurrence type Quarterly
 * and a positive QuartalCount, and both quarterly settings validators call it first.
 * ValidateQuartalCount handles the count as text: it parses with ValidateQuartalCountIsInt before
 * ValidateQuartalCountIsPositive, so text and typed values meet the same rule.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using System;


namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceQuarterlySettingsValidator
    {
        public static void Validate(IRecurrenceQuarterlySettings obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Quarterly)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlySettingsRecurrenceTypeInvalid, obj.ObjectId);
            }

            // Reached only when the type matches, so a type error is reported instead of a bad
            // count.
            ValidateQuartalCountIsPositive(obj.ObjectId, obj.QuartalCount);
        }

        public static void ValidateQuartalCount(Guid objectId, string quartalCount)
        {
            var quartalCountAsInt = ValidateQuartalCountIsInt(objectId, quartalCount);

            ValidateQuartalCountIsPositive(objectId, quartalCountAsInt);
        }

        public static int ValidateQuartalCountIsInt(Guid objectId, string quartalCount)
        {
            // Null or whitespace text gets the same code as text that TryParse cannot read. "0"
            // and "-2" parse and then fail as not positive.
            if (string.IsNullOrWhiteSpace(quartalCount))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlySettingsQuartalCountMustBeInteger, objectId);
            }

            if (int.TryParse(quartalCount, out var asInt))
            {
                return asInt;
            }

            throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlySettingsQuartalCountMustBeInteger, objectId);
        }

        public static void ValidateQuartalCountIsPositive(Guid objectId, int quartalCount)
        {
            if (quartalCount <= 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlySettingsQuartalCountMustBePositive, objectId);
            }
        }
    }
}
