/*
 * Mutable weekly settings that hold a list of weekdays. Days gives only a read-only view, so the
 * two Add overloads and RemoveAllDays are the only ways this interface offers to change the list.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Enums;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings
{
    public interface IRecurrenceWeeklyRepeatWeeksSettings : IEquatable<IRecurrenceWeeklyRepeatWeeksSettings>, IRecurrenceWeeklySettings,
        IContraVarianceConvertibleMutable<IRecurrenceWeeklyRepeatWeeksSettingsSnapshot>, IConvertibleMutable<IRecurrenceWeeklyRepeatWeeksSettingsSnapshot, IRecurrenceWeeklyRepeatWeeksSettings>
    {
        System.Collections.ObjectModel.ReadOnlyCollection<EDayOfWeek> Days { get; }
        /// <summary>
        /// Adds several weekdays in one call. The interface does not say how duplicates are
        /// handled.
        /// </summary>
        void Add(IList<EDayOfWeek> days);
        void Add(EDayOfWeek day);
        void RemoveAllDays();
    }
}
