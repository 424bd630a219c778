using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Base
{
    /// <summary>
    /// Immutable version of <see cref="IDownloadRequestObject"/>.
    /// </summary>
    public interface IDownloadRequestObjectSnapshot : IImmutableObject,
        IContraVarianceConvertibleImmutable<IDownloadRequestObject>
    {
    }
}
