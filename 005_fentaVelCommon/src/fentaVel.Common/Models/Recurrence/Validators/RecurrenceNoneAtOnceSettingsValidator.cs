/*
 * Validates at-once settings for non-recurring items. The shared None check runs first and
 * requires recurrence type None. The settings type must then be AtOnce, otherwise an
 * ExporterException with the object's id is thrown.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceNoneAtOnceSettingsValidator
    {
        public static void Validate(IRecurrenceNoneAtOnceSettings obj)
        {
            RecurrenceNoneSettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceNoneSettings.AtOnce)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceNoneAtOnceSettingsTypeInvalid, obj.ObjectId);
            }
        }
    }
}
