using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterDateSnapshot : IEquatable<IDownloadRequestInputFilterDateSnapshot>,
        IDownloadRequestInputFilterSnapshot,
        IValuesCollectionSnapshot<DateTime>,
        IContraVarianceConvertibleImmutable<IDownloadRequestInputFilterDate>,
        IConvertibleImmutable<IDownloadRequestInputFilterDateSnapshot, IDownloadRequestInputFilterDate>
    {
    }
}
