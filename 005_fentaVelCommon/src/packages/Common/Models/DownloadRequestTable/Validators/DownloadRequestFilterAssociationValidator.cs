/*
 * Validates a download request filter association by delegating entirely to
 * FilterAssociationDataStructureValiadtor; no further checks are added at this level.
 */
namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static class DownloadRequestFilterAssociationValidator
    {
        public static void Validate(IDownloadRequestFilterAssociation obj)
        {
            FilterAssociationDataStructureValiadtor.Validate(obj);
        }
    }
}
