/*
 * Validates fluent day-in-quarter settings by running the shared quarterly check (recurrence type
 * Quarterly and a positive QuartalCount) and then requiring the FluentDayInQuartal settings type.
 * No other field is checked here.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceQuarterlyFluentDayInQuartalSettingsValidator
    {
        public static void Validate(IRecurrenceQuarterlyFluentDayInQuartalSettings obj)
        {
            RecurrenceQuarterlySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceQuarterlySettings.FluentDayInQuartal)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceQuarterlyFluentDayInQuartalSettingsTypeInvalid, obj.ObjectId);
            }
        }
    }
}
