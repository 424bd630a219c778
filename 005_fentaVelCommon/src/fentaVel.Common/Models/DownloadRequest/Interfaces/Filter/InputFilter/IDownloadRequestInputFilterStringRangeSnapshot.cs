using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterStringRangeSnapshot : IEquatable<IDownloadRequestInputFilterStringRangeSnapshot>,
        IDownloadRequestInputFilterSnapshot,
        IValuesCollectionSnapshot<ImmutableTuple<string>>,
        IContraVarianceConvertibleImmutable<IDownloadRequestInputFilterStringRange>,
        IConvertibleImmutable<IDownloadRequestInputFilterStringRangeSnapshot, IDownloadRequestInputFilterStringRange>
    {
    }
}
