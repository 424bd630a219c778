/*
 * Shared check for the at-once and deferred settings variants. It throws an ExporterException with
 * the object's id unless RecurrenceType is None, and no other field is inspected.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceNoneSettingsValidator
    {
        public static void Validate(IRecurrenceNoneSettings obj)
        {
            if (obj.RecurrenceType != ERecurrenceType.None)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceNoneSettingsRecurrenceTypeInvalid, obj.ObjectId);
            }
 
        }
    }
}
