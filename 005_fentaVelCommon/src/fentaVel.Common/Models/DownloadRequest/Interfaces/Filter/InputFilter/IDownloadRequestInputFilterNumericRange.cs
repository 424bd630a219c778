using System;
using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterNumericRange : IEquatable<IDownloadRequestInputFilterNumericRange>,
        IDownloadRequestInputFilter,
        IValuesCollection<MutableTuple<string>>,
        IContraVarianceConvertibleMutable<IDownloadRequestInputFilterNumericRangeSnapshot>,
        IConvertibleMutable<IDownloadRequestInputFilterNumericRangeSnapshot, IDownloadRequestInputFilterNumericRange>
    {
    }
}
