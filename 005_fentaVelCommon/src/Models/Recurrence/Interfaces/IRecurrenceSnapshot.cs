using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Recurrence.Interfaces.Base;

namespace fentaVel.Common.Models.Recurrence.Interfaces
{
    /// <summary>
    /// Immutable version of <see cref="IRecurrence"/>.
    /// </summary>
    public interface IRecurrenceSnapshot : IEquatable<IRecurrenceSnapshot>, IRecurrenceObjectSnapshot,
        IContraVarianceConvertibleImmutable<IRecurrence>, IConvertibleImmutable<IRecurrenceSnapshot, IRecurrence>
    {
        #region properties

        /// <summary>
        /// Gets the recurrence type.
        /// </summary>
        IRecurrenceTypeSnapshot RecurrenceType { get; }

        /// <summary>
        /// Gets the currently configured run time.
        /// </summary>
        DateTime? RunTime { get; }

        /// <summary>
        /// Gets the currently configured termination date.
        /// </summary>
        DateTime? TerminationDate { get; }

        /// <summary>
        /// Gets the filter values.
        /// </summary>
        ImmutableTuple<DateTime?> FilterValues { get; }

        /// <summary>
        /// Gets a value if the recurrence has a next run.
        /// </summary>
        bool IsNextRunPossible { get; }
        #endregion

        #region methods

        /// <summary>
        /// Calculates the next <see cref="DateTime"/> based upon the configured <see cref="RecurrenceType"/>.
        /// </summary>
        /// <returns>Returns the next <see cref="DateTime"/> if there is possible one. Otherwise null.</returns>
        DateTime? CalculateNextRun();

        /// <summary>
        /// Calculates the previous <see cref="DateTime"/> based upon the configured <see cref="RecurrenceType"/>.
        /// </summary>
        /// <returns>Returns the previous <see cref="DateTime"/>.</returns>
        DateTime CalculatePreviousRun();

        /// <summary>
        /// Calculates the next n <see cref="DateTime"/>s based upon the configured <see cref="RecurrenceType"/>.
        /// </summary>
        /// <param name="amount">The amount of next <see cref="DateTime"/>s.</param>
        /// <returns>Returns the next <see cref="DateTime"/>s with the given amount if there are possible ones. 
        /// Otherwise the result can contain null.</returns>
        ReadOnlyCollection<DateTime> CalculateNextRuns(int amount);

        /// <summary>
        /// Calculates the previous n <see cref="DateTime"/>s based upon the configured <see cref="RecurrenceType"/>.
        /// </summary>
        /// <param name="amount">The amount of next <see cref="DateTime"/>s.</param>
        /// <returns>Returns the previous <see cref="DateTime"/>s with the given amount.</returns>
        ReadOnlyCollection<DateTime> CalculatePreviousRuns(int amount);
        #endregion
    }
}
