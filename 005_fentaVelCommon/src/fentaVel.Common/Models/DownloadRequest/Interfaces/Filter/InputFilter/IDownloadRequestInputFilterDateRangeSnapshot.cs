/*
 * Snapshot of the date-range input filter, whose values collection holds ImmutableTuple<DateTime>
 * in place of the mutable tuple; the generic convertible interfaces lead back to the mutable form.
 */
using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterDateRangeSnapshot : IEquatable<IDownloadRequestInputFilterDateRangeSnapshot>,
        IDownloadRequestInputFilterSnapshot,
        IValuesCollectionSnapshot<ImmutableTuple<DateTime>>,
        IContraVarianceConvertibleImmutable<IDownloadRequestInputFilterDateRange>,
        IConvertibleImmutable<IDownloadRequestInputFilterDateRangeSnapshot, IDownloadRequestInputFilterDateRange>
    {
    }
}
