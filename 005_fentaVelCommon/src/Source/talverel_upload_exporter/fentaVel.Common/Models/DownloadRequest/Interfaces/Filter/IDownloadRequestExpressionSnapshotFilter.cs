/*
 * A read-only snapshot of the expression filter. It has the same members with getters only, and
 * each side's key is typed as a filter snapshot instead of a mutable filter.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestExpressionSnapshotFilter : IEquatable<IDownloadRequestExpressionSnapshotFilter>, IDownloadRequestFilterSnapshot, IContraVarianceConvertibleImmutable<IDownloadRequestExpressionFilter>, IConvertibleImmutable<IDownloadRequestExpressionSnapshotFilter, IDownloadRequestExpressionFilter>
    {
        bool UseBrackets { get; }

        ExpressionType ExpressionType { get; }

        /// <summary>
        /// This interface is itself a filter snapshot, so a side's key can hold another expression
        /// snapshot and keep the nesting.
        /// </summary>
        KeyValuePair<IDownloadRequestFilterSnapshot, string> LeftSide { get; }

        KeyValuePair<IDownloadRequestFilterSnapshot, string> RightSide { get; }
    }
}
