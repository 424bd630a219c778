/*
 * Extension methods that let an IPackageSnapshot or an IPackage be converted with method syntax;
 * each call forwards to PackageManagementToDownloadRequestMapper.
 */
using fentaVel.Common.Models;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.Mapper
{
    public static class PackageManagementToDownloadRequestMapperExtension
    {
        public static IDownloadRequestPackageSnapshot ToDownloadRequestModel(this IPackageSnapshot packageModel)
        {
            return PackageManagementToDownloadRequestMapper.ToDownloadRequestPackage(packageModel);
        }
  
        public static IDownloadRequestPackage ToDownloadRequestMutablePackage(this IPackage packageModel)
        {
            return PackageManagementToDownloadRequestMapper.ToDownloadRequestMutablePackage(packageModel);
        }
    }
}
