/*
 * A mutable expression filter in which an ExpressionType joins a left and a right side, with
 * optional brackets. Each side pairs a nested filter with a string.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestExpressionFilter : IEquatable<IDownloadRequestExpressionFilter>, IDownloadRequestFilter, IContraVarianceConvertibleMutable<IDownloadRequestExpressionSnapshotFilter>, IConvertibleMutable<IDownloadRequestExpressionSnapshotFilter, IDownloadRequestExpressionFilter>
    {
        bool UseBrackets { get; set; }

        ExpressionType ExpressionType { get; set; }

        /// <summary>
        /// The key is typed as the general filter interface, so it can be another expression
        /// filter, which lets expressions nest to any depth.
        /// </summary>
        KeyValuePair<IDownloadRequestFilter, string> LeftSide { get; set; }

        KeyValuePair<IDownloadRequestFilter, string> RightSide { get; set; }
    }
}
