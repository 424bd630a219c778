/*
 * Declares no members of its own. It joins the string empty data structure and the plain download
 * request filter contract, with no values collection or clause interface, and links to its
 * snapshot through both conversion interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestStringEmptyFilter : IEquatable<IDownloadRequestStringEmptyFilter>,
        IStringEmptyFilterDataStructure,
        IDownloadRequestFilter,
        IContraVarianceConvertibleMutable<IDownloadRequestStringEmptyFilterSnapshot>,
        IConvertibleMutable<IDownloadRequestStringEmptyFilterSnapshot, IDownloadRequestStringEmptyFilter>
    {
    }
}
