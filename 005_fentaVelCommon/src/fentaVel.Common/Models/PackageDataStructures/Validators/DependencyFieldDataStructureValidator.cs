using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class DependencyFieldDataStructureValidator
    {
        public static void Validate(IDependencyFieldDataStructure obj)
        {
            if (string.IsNullOrWhiteSpace(obj.DependencyFieldName))
                throw new ExporterException(true, ExceptionErrorCodes.DependencyFieldNameNullOrWhitespace, obj.ObjectId);
            if (string.IsNullOrWhiteSpace(obj.ResultingFieldName))
                throw new ExporterException(true, ExceptionErrorCodes.DependencyFieldDependencyResultingNameNullOrWhitespace, obj.ObjectId);
        }
    }
}
