using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces
{
    /// <summary>
    /// Mutable version of <see cref="IRecurrenceSnapshot"/>.
    /// </summary>
    public interface IRecurrence : IEquatable<IRecurrence>, IRecurrenceObject,
        IContraVarianceConvertibleMutable<IRecurrenceSnapshot>, IConvertibleMutable<IRecurrenceSnapshot, IRecurrence>
    {
        #region properties

        /// <summary>
        /// Gets or sets the recurrence type.
        /// </summary>
        IRecurrenceType RecurrenceType { get; set; }

        /// <summary>
        /// Gets or sets the currently configured run time.
        /// </summary>
        DateTime? RunTime { get; set; }

        /// <summary>
        /// Gets or sets the currently configured termination date.
        /// </summary>
        DateTime? TerminationDate { get; set; }

        /// <summary>
        /// Gets the filter values.
        /// </summary>
        ImmutableTuple<DateTime?> FilterValues { get; }
        #endregion
    }
}
