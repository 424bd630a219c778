/*
 * Validates a quarterly recurrence type: it must report RecurrenceType Quarterly and carry
 * non-null Settings. Settings is null-checked before its Validate is called, so a missing object
 * yields a dedicated error code instead of a NullReferenceException. Which further checks run
 * depends on the concrete settings object.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceTypeQuarterlyValidator
    {
        public static void Validate(IRecurrenceTypeQuarterly obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Quarterly)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeQuarterlyRecurrenceTypeInvalid, obj.ObjectId);
            }

            if (obj.Settings == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeQuarterlySettingsMustNotBeNull, obj.ObjectId);
            }

            obj.Settings.Validate();
        }
    }
}
