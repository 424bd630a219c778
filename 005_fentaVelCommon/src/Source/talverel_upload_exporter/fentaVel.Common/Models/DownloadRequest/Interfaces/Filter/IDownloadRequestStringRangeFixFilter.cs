/*
 * Declares no members of its own. It joins the string range data structure and the fix range
 * filter contract, keeps each range as a MutableTuple<string> in IValuesCollection, takes
 * IGetableFitlerClause, and links to its snapshot through both the contravariant and the paired
 * convertible interface.
 */
using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestStringRangeFixFilter : IEquatable<IDownloadRequestStringRangeFixFilter>,
        IStringRangeFixFilterDataStructure,
        IDownloadRequestFixRangeFilter,
        IGetableFitlerClause,
        IValuesCollection<MutableTuple<string>>,
        IContraVarianceConvertibleMutable<IDownloadRequestStringRangeFixFilterSnapshot>,
        IConvertibleMutable<IDownloadRequestStringRangeFixFilterSnapshot, IDownloadRequestStringRangeFixFilter>
    {
    }
}
