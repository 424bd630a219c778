using System;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces
{
    public interface IDownloadRequestFilterAssociation : IEquatable<IDownloadRequestFilterAssociation>,
        IFilterAssociationDataStructure,
        IDownloadRequestObject,
        IContraVarianceConvertibleMutable<IDownloadRequestFilterAssociationSnapshot>,
        IConvertibleMutable<IDownloadRequestFilterAssociationSnapshot, IDownloadRequestFilterAssociation>
    {
    }
}
