/*
 * Read-only snapshot of the weekly day-list settings. Days is a ReadOnlyCollection with no
 * mutators here, and the convertible interfaces lead back to IRecurrenceWeeklyRepeatWeeksSettings.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceWeeklyRepeatWeeksSettingsSnapshot : IEquatable<IRecurrenceWeeklyRepeatWeeksSettingsSnapshot>, IRecurrenceWeeklySettingsSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceWeeklyRepeatWeeksSettings>, IConvertibleImmutable<IRecurrenceWeeklyRepeatWeeksSettingsSnapshot, IRecurrenceWeeklyRepeatWeeksSettings>
    {
        System.Collections.ObjectModel.ReadOnlyCollection<EDayOfWeek> Days { get; }
    }
}
