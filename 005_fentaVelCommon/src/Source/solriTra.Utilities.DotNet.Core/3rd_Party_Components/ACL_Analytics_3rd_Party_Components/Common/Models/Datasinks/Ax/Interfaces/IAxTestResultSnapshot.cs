/*
 * Read-only AX test result holding snapshots of its records.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxTestResultSnapshot : IEquatable<IAxTestResultSnapshot>,
                                             IAxObjectSnapshot,
                                             IConvertibleImmutable<IAxTestResultSnapshot, IAxTestResult>
    {
        ReadOnlyCollection<IAxTestResultRecordSnapshot> TestRecords { get; }
        /// <summary>
        /// Success appears here but not on IAxTestResult, so through these interfaces it can only
        /// be read, never set.
        /// </summary>
        bool Success { get; }
    }
}
