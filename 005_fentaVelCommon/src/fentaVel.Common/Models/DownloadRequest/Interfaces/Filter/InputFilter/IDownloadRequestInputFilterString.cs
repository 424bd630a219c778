using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter
{
    public interface IDownloadRequestInputFilterString : IEquatable<IDownloadRequestInputFilterString>,
        IDownloadRequestInputFilter,
        IValuesCollection<string>,
        IContraVarianceConvertibleMutable<IDownloadRequestInputFilterStringSnapshot>,
        IConvertibleMutable<IDownloadRequestInputFilterStringSnapshot, IDownloadRequestInputFilterString>
    {
    }
}
