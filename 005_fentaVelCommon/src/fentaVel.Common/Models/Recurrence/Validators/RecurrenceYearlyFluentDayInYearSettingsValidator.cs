/*
 * Validates fluent day-in-year settings by running the shared yearly settings check and then
 * requiring the FluentDayInYear settings type. No other field is checked here, and a mismatch
 * throws an ExporterException with the object's id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceYearlyFluentDayInYearSettingsValidator
    {
        public static void Validate(IRecurrenceYearlyFluentDayInYearSettings obj)
        {
            RecurrenceYearlySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceYearlySettings.FluentDayInYear)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceYearlyFluentDayInYearSettingsInvalidType, obj.ObjectId);
            }
        }
    }
}
