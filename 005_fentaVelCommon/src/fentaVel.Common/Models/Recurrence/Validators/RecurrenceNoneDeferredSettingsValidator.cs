/*
 * Validates deferred settings for non-recurring items by running the shared None recurrence-type
 * check and then requiring the Deferred settings type. Each failure throws an ExporterException
 * naming the object's id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceNoneDeferredSettingsValidator
    {
        public static void Validate(IRecurrenceNoneDeferredSettings obj)
        {
            RecurrenceNoneSettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceNoneSettings.Deferred)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrencenNoneDeferredSettingsTypeInvalid, obj.ObjectId);
            }
        }
    }
}
