using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces.Types
{
    /// <summary>
    /// Mutable version of <see cref="IRecurrenceTypeNoneSnapshot"/>.
    /// </summary>
    public interface IRecurrenceTypeNone : IEquatable<IRecurrenceTypeNone>, IRecurrenceType,
        IContraVarianceConvertibleMutable<IRecurrenceTypeNoneSnapshot>, IConvertibleMutable<IRecurrenceTypeNoneSnapshot, IRecurrenceTypeNone>
    {
        #region properties

        /// <summary>
        /// Gets and sets the currently configured settings..
        /// </summary>
        IRecurrenceNoneSettings Settings { get; set; }
        #endregion
    }
}
