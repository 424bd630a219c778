/*
 * Mutable weekly recurrence type whose settings object can be replaced. It is tied to
 * IRecurrenceTypeWeeklySnapshot through its convertible interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    public interface IRecurrenceTypeWeekly : IEquatable<IRecurrenceTypeWeekly>, IRecurrenceType,
        IContraVarianceConvertibleMutable<IRecurrenceTypeWeeklySnapshot>, IConvertibleMutable<IRecurrenceTypeWeeklySnapshot, IRecurrenceTypeWeekly>
    {
        IRecurrenceWeeklySettings Settings { get; set; }
    }
}
