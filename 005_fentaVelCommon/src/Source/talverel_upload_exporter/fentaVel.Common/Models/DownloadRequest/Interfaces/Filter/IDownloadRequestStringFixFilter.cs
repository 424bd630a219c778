/*
 * Declares no members of its own. It combines the string fix filter data structure, the download
 * request fix filter contract, a settable clause and an IValuesCollection of string, and links to
 * its snapshot through both the contravariant and the paired convertible interface.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestStringFixFilter : IEquatable<IDownloadRequestStringFixFilter>,
        IStringFixFilterDataStructure,
        IDownloadRequestFixFilter,
        ISetableFilterClause,
        IValuesCollection<string>,
        IContraVarianceConvertibleMutable<IDownloadRequestStringFixFilterSnapshot>,
        IConvertibleMutable<IDownloadRequestStringFixFilterSnapshot, IDownloadRequestStringFixFilter>
    {
    }
}
