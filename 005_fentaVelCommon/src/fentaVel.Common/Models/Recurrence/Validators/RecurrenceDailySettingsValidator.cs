/*
 * Shared check for the daily settings variants. It throws an ExporterException with the object's
 * id unless RecurrenceType is Daily. The repeat-days and workdays validators call it before their
 * own checks.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceDailySettingsValidator
    {
        public static void Validate(IRecurrenceDailySettings obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.Daily)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceDailySettingsRecurrenceTypeInvalid, obj.ObjectId);
            }
        }
    }
}
