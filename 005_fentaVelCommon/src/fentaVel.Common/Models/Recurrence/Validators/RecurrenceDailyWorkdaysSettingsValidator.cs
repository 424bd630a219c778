/*
 * Validates workday-based daily settings by running the shared daily recurrence-type check and
 * then requiring the Workdays settings type. No further field is checked, and either failure
 * throws an ExporterException with the object's id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;


namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceDailyWorkdaysSettingsValidator
    {
        public static void Validate(IRecurrenceDailyWorkdaysSettings obj)
        {
            RecurrenceDailySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceDailySettings.Workdays)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceDailyWorkDaysSettingsTypeInvalid, obj.ObjectId);
            }
        }
    }
}
