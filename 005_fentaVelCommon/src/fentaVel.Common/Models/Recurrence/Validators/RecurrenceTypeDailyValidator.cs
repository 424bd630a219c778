/*
 * Validates a daily recurrence type: it must report RecurrenceType Daily and carry non-null
 * Settings. Settings is null-checked before its own Validate is called, so a missing object yields
 * a specific error code rather than a NullReferenceException. The concrete settings variant then
 * decides the further rules.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceTypeDailyValidtor
    {
        public static void Validate(IRecurrenceTypeDaily obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Daily)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeDailyRecurrenceTypeInvalid, obj.ObjectId);
            }

            if (obj.Settings == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceTypeDailySettingsMustNotBeNull, obj.ObjectId);
            }

            obj.Settings.Validate();
        }
    }
}
