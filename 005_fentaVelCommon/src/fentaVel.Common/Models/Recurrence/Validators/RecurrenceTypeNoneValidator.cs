/*
 * Validates a non-recurring type: it must report RecurrenceType None and have non-null Settings.
 * The null check guards the call to Settings.Validate, so a missing object gives a specific code
 * rather than a NullReferenceException. The at-once or deferred settings then validate themselves.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceTypeNoneValidator
    {
        public static void Validate(IRecurrenceTypeNone obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.None)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeNoneRecurrenceTypeInvalid, obj.ObjectId);
            }

            if (obj.Settings == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeNoneSettingsMustNotBeNull, obj.ObjectId);
            }

            obj.Settings.Validate();
        }
    }
}
