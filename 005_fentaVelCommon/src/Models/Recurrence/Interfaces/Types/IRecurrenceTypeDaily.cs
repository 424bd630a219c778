using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    /// <summary>
    /// Mutable version of <see cref="IRecurrenceTypeDailySnapshot"/>.
    /// </summary>
    public interface IRecurrenceTypeDaily : IEquatable<IRecurrenceTypeDaily>, IRecurrenceType,
        IContraVarianceConvertibleMutable<IRecurrenceTypeDailySnapshot>, IConvertibleMutable<IRecurrenceTypeDailySnapshot, IRecurrenceTypeDaily>
    {
        #region properties

        /// <summary>
        /// Gets and sets the currently configured settings.
        /// </summary>
        IRecurrenceDailySettings Settings { get; set; }
        #endregion
    }
}
