/*
 * Read-only weekly recurrence type that exposes a weekly settings snapshot without a setter. Its
 * convertible interfaces point back to the mutable IRecurrenceTypeWeekly.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    public interface IRecurrenceTypeWeeklySnapshot : IEquatable<IRecurrenceTypeWeeklySnapshot>, IRecurrenceTypeSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceTypeWeekly>, IConvertibleImmutable<IRecurrenceTypeWeeklySnapshot, IRecurrenceTypeWeekly>
    {
        IRecurrenceWeeklySettingsSnapshot Settings { get; }
    }
}
