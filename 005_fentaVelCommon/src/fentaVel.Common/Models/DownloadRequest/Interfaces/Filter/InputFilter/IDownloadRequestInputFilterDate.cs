/*
 * Mutable input filter that holds a collection of DateTime values, compares with its own type and
 * converts to and from its snapshot type.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterDate : IEquatable<IDownloadRequestInputFilterDate>,
        IDownloadRequestInputFilter,
        IValuesCollection<DateTime>,
        IContraVarianceConvertibleMutable<IDownloadRequestInputFilterDateSnapshot>,
        IConvertibleMutable<IDownloadRequestInputFilterDateSnapshot, IDownloadRequestInputFilterDate>
    {
    }
}
