using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Helpers;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class PackageDataStructureValidator
    {
        public static void Validate(IPackageDataStructure obj)
        {
            ValidateIdentifier(obj.ObjectId, obj.Identifier);
            if (string.IsNullOrWhiteSpace(obj.Name))
                throw new ExporterException(true, ExceptionErrorCodes.PackageNameNullOrWhitespace, obj.ObjectId);
            if (string.IsNullOrWhiteSpace(obj.Description))
                throw new ExporterException(true, ExceptionErrorCodes.PackageDescriptionNullOrWhitespace, obj.ObjectId);
        }

        public static void ValidateIdentifier(Guid objectId, string identifier)
        {
            switch (IdentifierValidationHelper.ValidatePackageIdentifier(identifier))
            {
                case IdentifierValidationHelper.IdentifierValidationResult.Ok:
                    return;
                case IdentifierValidationHelper.IdentifierValidationResult.NullOrWhitespace:
                    throw new ExporterException(true, ExceptionErrorCodes.PackageIdentifierNullOrWhitespace, objectId);
                case IdentifierValidationHelper.IdentifierValidationResult.Pattern:
                    throw new ExporterException(true, ExceptionErrorCodes.PackageIdentifierWrongPattern, objectId);
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
