/*
 * Validates weekly repeat-weeks settings. Validate runs the shared weekly check, which also
 * requires a positive WeekCount, then requires the RepeatWeeks settings type and a day list that
 * is neither null nor empty. ValidateDaysOfWeek is public, so the day-list rule can also be
 * applied on its own.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using System;
using System.Collections.Generic;

namespace fentaVel.Common.Models.Recurrence.Validators
{
    public static class RecurrenceWeeklyRepeatWeeksSettingsValidator
    {
        public static void Validate(IRecurrenceWeeklyRepeatWeeksSettings obj)
        {
            RecurrenceWeeklySettingsValidator.Validate(obj);

            if (obj.SettingsType != ERecurrenceWeeklySettings.RepeatWeeks)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceWeeklyRepeatWeeksSettingsTypeInvalid, obj.ObjectId);
            }

            ValidateDaysOfWeek(obj.ObjectId, obj.Days);
        }

        public static void ValidateDaysOfWeek(Guid objectId, IList<EDayOfWeek> daysOfWeek)
        {
            if (daysOfWeek == null)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceWeeklyRepeatWeeksSettingsDaysOfWeekMustNotBeNull, objectId);
            }

            // Only null and empty lists are rejected. The entries themselves, including
            // duplicates, are not checked.
            if (daysOfWeek.Count == 0)
            {
                throw new ExporterException(true, ExceptionErrorCodes.RecurrenceWeeklyRepeatWeeksSettingsMustHaveAtLeastOneDayOfWeek, objectId);
            }
        }
    }
}
