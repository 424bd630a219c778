using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    /// <summary>
    /// Mutable version of <see cref="IRecurrenceTypeMonthlySnapshot"/>.
    /// </summary>
    public interface IRecurrenceTypeMonthly : IEquatable<IRecurrenceTypeMonthly>, IRecurrenceType,
        IContraVarianceConvertibleMutable<IRecurrenceTypeMonthlySnapshot>, IConvertibleMutable<IRecurrenceTypeMonthlySnapshot, IRecurrenceTypeMonthly>
    {
        #region properties

        /// <summary>
        /// Gets or sets the currently configured settings.
        /// </summary>
        IRecurrenceMonthlySettings Settings { get; set; }
        #endregion
    }
}
