/*
 * Declares no members. It is the snapshot of the string empty filter, built on the plain filter
 * snapshot with no values or clause interfaces, and names the mutable filter as target of both
 * conversion interfaces.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestStringEmptyFilterSnapshot : IEquatable<IDownloadRequestStringEmptyFilterSnapshot>,
        IDownloadRequestFilterSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestStringEmptyFilter>,
        IConvertibleImmutable<IDownloadRequestStringEmptyFilterSnapshot, IDownloadRequestStringEmptyFilter>
    {
    }
}
