using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class InputFilterDataStructureValidator
    {
        public static void Validate(IInputFilterDataStructure filter)
        {
            if (filter.FilterType != EFilterType.Input)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidType, filter.ObjectId);
            FilterDataStructureValidator.Validate(filter);
            FilterDataStructureValidator.ValidateNotGenericDataType(filter.ObjectId, filter.DataType);
        }
    }
}
