/*
 * Validates a monthly recurrence type: it must report RecurrenceType Monthly and have non-null
 * Settings. The null check comes before the call to Settings.Validate, so a missing settings
 * object gets its own error code instead of a NullReferenceException. The settings object then
 * applies its own rules.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceTypeMonthlyValidator
    {
        public static void Validate(IRecurrenceTypeMonthly obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Monthly)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeMonthlyRecurrenceTypeInvalid, obj.ObjectId);
            }

            if (obj.Settings == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeMonthlySettingsMustNotBeNull, obj.ObjectId);
            }

            obj.Settings.Validate();
        }
    }
}
