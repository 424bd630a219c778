using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    /// <summary>
    /// Immutable version of <see cref="IRecurrenceTypeDaily"/>.
    /// </summary>
    public interface IRecurrenceTypeDailySnapshot : IEquatable<IRecurrenceTypeDailySnapshot>, IRecurrenceTypeSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrenceTypeDaily>, IConvertibleImmutable<IRecurrenceTypeDailySnapshot, IRecurrenceTypeDaily>
    {
        #region properties

        /// <summary>
        /// Gets the currently configured settings.
        /// </summary>
        IRecurrenceDailySettingsSnapshot Settings { get; }
        #endregion
    }
}
