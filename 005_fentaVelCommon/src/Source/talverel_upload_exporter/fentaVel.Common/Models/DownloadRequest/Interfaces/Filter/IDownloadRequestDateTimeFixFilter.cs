/*
 * Declares no members of its own. It combines the date-time fix filter data structure, the
 * download request fix filter contract, a settable filter clause and a collection of DateTime
 * values, and ties itself to its snapshot through both the contravariant and the paired
 * convertible interface.
 */
using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestDateTimeFixFilter : IEquatable<IDownloadRequestDateTimeFixFilter>,
        IDateTimeFixFilterDataStructure,
        IDownloadRequestFixFilter,
        ISetableFilterClause,
        IValuesCollection<DateTime>,
        IContraVarianceConvertibleMutable<IDownloadRequestDateTimeFixFilterSnapshot>,
        IConvertibleMutable<IDownloadRequestDateTimeFixFilterSnapshot, IDownloadRequestDateTimeFixFilter>
    {
    }
}
