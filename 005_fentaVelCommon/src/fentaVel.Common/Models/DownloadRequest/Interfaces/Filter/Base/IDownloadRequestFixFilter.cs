/*
 * Marks a download-request filter that converts to a fix-filter snapshot; it declares nothing
 * else.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base
{
    public interface IDownloadRequestFixFilter : IDownloadRequestFilter,
        IContraVarianceConvertibleMutable<IDownloadRequestFixFilterSnapshot>
    {
    }
}
