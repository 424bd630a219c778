using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    /// <summary>
    /// Immutable version of <see cref="IRecurrenceTypeMonthly"/>.
    /// </summary>
    public interface IRecurrenceTypeMonthlySnapshot : IEquatable<IRecurrenceTypeMonthlySnapshot>, IRecurrenceTypeSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceTypeMonthly>, IConvertibleImmutable<IRecurrenceTypeMonthlySnapshot, IRecurrenceTypeMonthly>
    {
        #region properties

        /// <summary>
        /// Gets the currently configured settings.
        /// </summary>
        IRecurrenceMonthlySettingsSnapshot Settings { get; }
        #endregion
    }
}
