/*
 * Read-only form of a recurrence type with no repeat. Settings has only a getter, and the
 * convertible interfaces link this snapshot back to IRecurrenceTypeNone.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    public interface IRecurrenceTypeNoneSnapshot : IEquatable<IRecurrenceTypeNoneSnapshot>, IRecurrenceTypeSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceTypeNone>, IConvertibleImmutable<IRecurrenceTypeNoneSnapshot, IRecurrenceTypeNone>
    {
        IRecurrenceNoneSettingsSnapshot Settings { get; }
    }
}
