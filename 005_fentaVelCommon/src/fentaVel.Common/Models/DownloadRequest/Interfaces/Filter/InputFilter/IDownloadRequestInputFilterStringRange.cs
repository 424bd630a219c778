using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterStringRange : IEquatable<IDownloadRequestInputFilterStringRange>,
        IDownloadRequestInputFilter,
        IValuesCollection<MutableTuple<string>>,
        IContraVarianceConvertibleMutable<IDownloadRequestInputFilterStringRangeSnapshot>,
        IConvertibleMutable<IDownloadRequestInputFilterStringRangeSnapshot, IDownloadRequestInputFilterStringRange>
    {
    }
}
