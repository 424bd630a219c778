/*
 * Mutable yearly recurrence type whose settings object can be replaced. It is paired with
 * IRecurrenceTypeYearlySnapshot through its convertible interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    public interface IRecurrenceTypeYearly : IEquatable<IRecurrenceTypeYearly>, IRecurrenceType,
        IContraVarianceConvertibleMutable<IRecurrenceTypeYearlySnapshot>, IConvertibleMutable<IRecurrenceTypeYearlySnapshot, IRecurrenceTypeYearly>
    {
        IRecurrenceYearlySettings Settings { get; set; }
    }
}
