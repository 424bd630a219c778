/*
 * Mutable input filter whose values are MutableTuple<DateTime> items; it converts to its snapshot
 * and compares with its own type.
 */
using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterDateRange : IEquatable<IDownloadRequestInputFilterDateRange>,
        IDownloadRequestInputFilter,
        IValuesCollection<MutableTuple<DateTime>>,
        IContraVarianceConvertibleMutable<IDownloadRequestInputFilterDateRangeSnapshot>,
        IConvertibleMutable<IDownloadRequestInputFilterDateRangeSnapshot, IDownloadRequestInputFilterDateRange>
    {
    }
}
