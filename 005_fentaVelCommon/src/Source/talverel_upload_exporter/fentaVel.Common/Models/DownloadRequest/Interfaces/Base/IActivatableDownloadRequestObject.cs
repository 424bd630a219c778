/*
 * Combines the download-request object, activation and conversion to two snapshot types into one
 * mutable contract, and adds one parameterless cleanup method, RemoveInactiveAndUnused.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Base
{
    public interface IActivatableDownloadRequestObject : IDownloadRequestObject, IContraVarianceConvertibleMutable<IDownloadRequestObjectSnapshot>, IActivatable, IContraVarianceConvertibleMutable<IActivatableDownloadRequestObjectSnapshot>
    {
        #region Methods

        void RemoveInactiveAndUnused();

        #endregion
    }
}
