/*
 * Validates a weekly recurrence type: it must report RecurrenceType Weekly and carry non-null
 * Settings. The null check precedes Settings.Validate, so a missing object raises a specific error
 * code rather than a NullReferenceException. The settings object then validates its own fields.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;


namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceTypeWeeklyValidator
    {
        public static void Validate(IRecurrenceTypeWeekly obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Weekly)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeWeeklyRecurrenceTypeInvalid, obj.ObjectId);
            }

            if (obj.Settings == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeWeeklySettingsMustNotBeNull, obj.ObjectId);
            }

            obj.Settings.Validate();
        }
    }
}
