using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterNumericSnapshot : IEquatable<IDownloadRequestInputFilterNumericSnapshot>,
        IDownloadRequestInputFilterSnapshot,
        IValuesCollectionSnapshot<string>,
        IContraVarianceConvertibleImmutable<IDownloadRequestInputFilterNumeric>,
        IConvertibleImmutable<IDownloadRequestInputFilterNumericSnapshot, IDownloadRequestInputFilterNumeric>
    {
    }
}
