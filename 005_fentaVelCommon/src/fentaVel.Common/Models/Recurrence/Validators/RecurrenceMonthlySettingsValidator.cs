/*
 * Holds the checks shared by the monthly settings. Validate requires recurrence type Monthly and a
 * positive MonthCount, and the fixed-day and fluent-day validators call it first.
 * ValidateMonthCount handles a month count given as text: it parses with ValidateMonthCountIsInt
 * and then applies ValidateMonthCountIsPositive, so text and typed values obey one rule.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using System;


namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceMonthlySettingsValidator
    {
        public static void Validate(IRecurrenceMonthlySettings obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Monthly)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlySettingsRecurrenceTypeInvalid, obj.ObjectId);
            }

            // Reached only after the type check passes, so a non-monthly object never reports a
            // count error.
            ValidateMonthCountIsPositive(obj.ObjectId, obj.MonthCount);
        }

        public static void ValidateMonthCount(Guid objectId, string monthCount)
        {
            var monthCountAsInt = ValidateMonthCountIsInt(objectId, monthCount);

            ValidateMonthCountIsPositive(objectId, monthCountAsInt);
        }

        public static int ValidateMonthCountIsInt(Guid objectId, string monthCount)
        {
            // Blank input is rejected with the same code as unparsable text. "0" parses to 0 and
            // then fails the positive check.
            if (string.IsNullOrWhiteSpace(monthCount))
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlySettingsMonthCountMustBeInteger, objectId);
            }

            if (int.TryParse(monthCount, out var asInt))
            {
                return asInt;
            }

            throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlySettingsMonthCountMustBeInteger, objectId);
        }

        public static void ValidateMonthCountIsPositive(Guid objectId, int monthCount)
        {
            if (monthCount <= 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlySettingsMonthCountMustBePositive, objectId);
            }
        }
    }
}
