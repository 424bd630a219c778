/*
 * Read-only yearly recurrence type that exposes yearly settings as a snapshot with no setter. Its
 * convertible interfaces link it back to IRecurrenceTypeYearly.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    public interface IRecurrenceTypeYearlySnapshot : IEquatable<IRecurrenceTypeYearlySnapshot>, IRecurrenceTypeSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceTypeYearly>, IConvertibleImmutable<IRecurrenceTypeYearlySnapshot, IRecurrenceTypeYearly>
    {
        IRecurrenceYearlySettingsSnapshot Settings { get; }
    }
}
