/*
 * Validates fluent day-in-month settings by running the shared monthly check (recurrence type
 * Monthly and a positive MonthCount) and then requiring the FluentDayInMonth settings type. No
 * other field of these settings is checked here.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceMonthlyFluentDayInMonthSettingsValidator
    {
        public static void Valdiate(IRecurrenceMonthlyFluentDayInMonthSettings obj)
        {
            RecurrenceMonthlySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceMonthlySettings.FluentDayInMonth)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceMonthlyFluentDayInMonthSettingsTypeInvalid, obj.ObjectId);
            }
        }
    }
}
