using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterNumericRangeSnapshot : IEquatable<IDownloadRequestInputFilterNumericRangeSnapshot>,
        IDownloadRequestInputFilterSnapshot,
        IValuesCollectionSnapshot<ImmutableTuple<string>>,
        IContraVarianceConvertibleImmutable<IDownloadRequestInputFilterNumericRange>,
        IConvertibleImmutable<IDownloadRequestInputFilterNumericRangeSnapshot, IDownloadRequestInputFilterNumericRange>
    {
    }
}
