/*
 * Read-only quarterly recurrence type. Settings has no setter and returns the snapshot settings
 * form, and the convertible interfaces link back to IRecurrenceTypeQuarterly.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    public interface IRecurrenceTypeQuarterlySnapshot : IEquatable<IRecurrenceTypeQuarterlySnapshot>, IRecurrenceTypeSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceTypeQuarterly>, IConvertibleImmutable<IRecurrenceTypeQuarterlySnapshot, IRecurrenceTypeQuarterly>
    {
        IRecurrenceQuarterlySettingsSnapshot Settings { get; }
    }
}
