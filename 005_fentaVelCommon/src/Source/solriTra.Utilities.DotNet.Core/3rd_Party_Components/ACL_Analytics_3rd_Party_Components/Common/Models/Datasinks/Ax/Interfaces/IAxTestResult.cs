/*
 * Mutable AX test result that collects test records. TestRecords is exposed only as a
 * ReadOnlyCollection, so records are added through the two Add overloads: one takes a single
 * record and the other a list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxTestResult : IEquatable<IAxTestResult>,
                                     IAxObject,
                                     IConvertibleMutable<IAxTestResultSnapshot, IAxTestResult>
    {
        ReadOnlyCollection<IAxTestResultRecord> TestRecords { get; }

        void Add(IAxTestResultRecord testResultRecord);
        void Add(IList<IAxTestResultRecord> testResultRecords);
    }
}
