using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class DependencyDataStructureValidator
    {
        public static void Validate(IDependencyDataStructure obj)
        {
            if (string.IsNullOrWhiteSpace(obj.Name))
                throw new ExporterException(true, ExceptionErrorCodes.DependencyNameNullOrWhitespace, obj.ObjectId);
        }
    }
}
