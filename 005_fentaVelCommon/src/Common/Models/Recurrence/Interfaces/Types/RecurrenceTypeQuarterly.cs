/*
 * Mutable quarterly recurrence type. Its convertible interfaces name
 * IRecurrenceTypeQuarterlySnapshot as the read-only form, and equality is declared against other
 * quarterly types.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    public interface IRecurrenceTypeQuarterly : IEquatable<IRecurrenceTypeQuarterly>, IRecurrenceType,
        IContraVarianceConvertibleMutable<IRecurrenceTypeQuarterlySnapshot>, IConvertibleMutable<IRecurrenceTypeQuarterlySnapshot, IRecurrenceTypeQuarterly>
    {
        /// <summary>
        /// Has a setter, so a caller can swap in a whole new settings object.
        /// </summary>
        IRecurrenceQuarterlySettings Settings { get; set; }
    }
}
