using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class FilterAssociationDataStructureValiadtor
    {
        public static void Validate(IFilterAssociationDataStructure obj)
        {
            if (string.IsNullOrWhiteSpace(obj.FieldMapping))
                throw new ExporterException(true, ExceptionErrorCodes.FilterAssociationFieldMappingNullOrWhitespace, obj.ObjectId);
        }
    }
}
