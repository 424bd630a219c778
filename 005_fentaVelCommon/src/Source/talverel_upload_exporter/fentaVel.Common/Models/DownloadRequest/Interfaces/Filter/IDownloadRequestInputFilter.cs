/*
 * A mutable input filter for download requests that joins the shared input-filter data structure
 * with the request filter contract and a read-only InputFilterSubType.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestInputFilter : IInputFilterDataStructure, IDownloadRequestFilter, IContraVarianceConvertibleMutable<IDownloadRequestInputFilterSnapshot>
    {
        EInputFilterSubType InputFilterSubType { get; }
    }
}
