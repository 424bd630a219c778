using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterStringSnapshot : IEquatable<IDownloadRequestInputFilterStringSnapshot>,
        IDownloadRequestInputFilterSnapshot,
        IValuesCollectionSnapshot<string>,
        IContraVarianceConvertibleImmutable<IDownloadRequestInputFilterString>,
        IConvertibleImmutable<IDownloadRequestInputFilterStringSnapshot, IDownloadRequestInputFilterString>
    {
    }
}
