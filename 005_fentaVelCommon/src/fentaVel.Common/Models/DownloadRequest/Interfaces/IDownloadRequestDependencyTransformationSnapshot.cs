using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestDependencyTransformationSnapshot : IDependencyTransformationDataStructureSnapshot,
        IDownloadRequestObjectSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestDependencyTransformation>
    {
    }
}
