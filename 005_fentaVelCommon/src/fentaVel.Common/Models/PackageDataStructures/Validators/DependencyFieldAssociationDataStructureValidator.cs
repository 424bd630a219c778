using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class DependencyFieldAssociationDataStructureValidator
    {
        public static void Validate(IDependencyFieldAssociationDataStructure obj)
        {
            if (string.IsNullOrWhiteSpace(obj.FieldName))
                throw new ExporterException(true, ExceptionErrorCodes.DependencyFieldAssociationFieldNameNullOrWhitespace, obj.ObjectId);
        }
    }
}
