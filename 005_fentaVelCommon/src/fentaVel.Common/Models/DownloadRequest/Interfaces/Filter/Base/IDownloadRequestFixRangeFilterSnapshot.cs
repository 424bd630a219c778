/*
 * Snapshot side of the fix-range filter, which can convert back to its mutable form and has no
 * members of its own.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base
{
    public interface IDownloadRequestFixRangeFilterSnapshot : IDownloadRequestFilterSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestFixRangeFilter>
    {
    }
}
