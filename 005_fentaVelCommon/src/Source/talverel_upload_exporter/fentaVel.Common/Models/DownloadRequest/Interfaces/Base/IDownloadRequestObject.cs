using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Base
{
    /// <summary>
    /// Base interface of every mutable download request object.
    /// </summary>
    public interface IDownloadRequestObject : IValidatableObject,
        IContraVarianceConvertibleMutable<IDownloadRequestObjectSnapshot>
    {
    }
}
