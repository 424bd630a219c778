/*
 * Declares no members. It is the snapshot of the numeric range filter, whose ranges are
 * ImmutableTuple<string> pairs against the mutable side's MutableTuple<string>. It sits beside
 * IGetableFitlerClause and the fix range filter snapshot, and names the mutable filter as target
 * of both conversion interfaces.
 */
using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestNumericRangeFixFilterSnapshot : IEquatable<IDownloadRequestNumericRangeFixFilterSnapshot>,
        IDownloadRequestFixRangeFilterSnapshot,
        IGetableFitlerClause,
        IValuesCollectionSnapshot<ImmutableTuple<string>>,
        IContraVarianceConvertibleImmutable<IDownloadRequestNumericRangeFixFilter>,
        IConvertibleImmutable<IDownloadRequestNumericRangeFixFilterSnapshot, IDownloadRequestNumericRangeFixFilter>
    {
    }
}
