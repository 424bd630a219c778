using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Base
{
    /// <summary>
    /// Immutable version of <see cref="IActivatableDownloadRequestObject"/>.
    /// </summary>
    public interface IActivatableDownloadRequestObjectSnapshot : IDownloadRequestObjectSnapshot,
        IActivatableImmutable,
        IContraVarianceConvertibleImmutable<IActivatableDownloadRequestObject>
    {
    }
}
