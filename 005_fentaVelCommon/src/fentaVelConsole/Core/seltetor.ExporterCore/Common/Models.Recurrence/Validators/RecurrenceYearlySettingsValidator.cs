/*
 * Checks yearly recurrence settings and raw year-count text, and reports each failure as an
 * ExporterException with its own error code and the object's id. Validate requires the Yearly type
 * and a positive YearCount. ValidateYearCount first parses the string, then applies the same
 * positivity check.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using System;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceYearlySettingsValidator
    {
        public static void Validate(IRecurrenceYearlySettings obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Yearly) { throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyRecurrenceTypeInvalid, obj.ObjectId); }
            ValidateYearCountIsPositive(obj.ObjectId, obj.YearCount);
        }

        public static void ValidateYearCount(Guid objectId, string yearCount)
        {
            var i = ValidateYearCountIsInt(objectId, yearCount);
            ValidateYearCountIsPositive(objectId, i);
        }

        public static int ValidateYearCountIsInt(Guid objectId, string yearCount)
        {
            // Null, empty or whitespace input gets the same must-be-integer code as unparsable
            // text.
            if (string.IsNullOrWhiteSpace(yearCount)) { throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyYearCountMustBeInteger, objectId); }
            // Text outside the int range also fails TryParse, so it reports must-be-integer, not
            // must-be-positive.
            int i; if (int.TryParse(yearCount, out i)) { return i; }
            throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyYearCountMustBeInteger, objectId);
        }

        public static void ValidateYearCountIsPositive(Guid objectId, int yearCount)
        {
            // Zero counts as invalid, so 1 is the smallest year count accepted.
            if (yearCount <= 0) { throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyYearCountMustBePositive, objectId); }
        }
    }
}
