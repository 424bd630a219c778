/*
 * Validates a yearly recurrence type: it must report RecurrenceType Yearly and have non-null
 * Settings. Checking for null before calling Settings.Validate turns a missing object into a
 * dedicated error code instead of a NullReferenceException. The concrete settings variant applies
 * the remaining rules.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceTypeYearlyValidator
    {
        public static void Validate(IRecurrenceTypeYearly obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Yearly)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeYearlyRecurrenceTypeInvalid, obj.ObjectId);
            }

            if (obj.Settings == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurreneTypeYearlySettingsMustNotBeNull, obj.ObjectId);
            }

            obj.Settings.Validate();
        }
    }
}
