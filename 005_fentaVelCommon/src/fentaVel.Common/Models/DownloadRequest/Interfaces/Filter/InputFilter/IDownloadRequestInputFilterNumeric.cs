using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterNumeric : IEquatable<IDownloadRequestInputFilterNumeric>,
        IDownloadRequestInputFilter,
        IValuesCollection<string>,
        IContraVarianceConvertibleMutable<IDownloadRequestInputFilterNumericSnapshot>,
        IConvertibleMutable<IDownloadRequestInputFilterNumericSnapshot, IDownloadRequestInputFilterNumeric>
    {
    }
}
