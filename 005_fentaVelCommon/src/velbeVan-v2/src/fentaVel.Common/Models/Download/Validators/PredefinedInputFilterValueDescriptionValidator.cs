/*
 * Checks a filter value description's Value and then its Description. A null, empty or
 * whitespace-only string throws an ExporterException that carries the object's id, and the first
 * failure ends the check.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Download.Interfaces;

namespace fentaVel.Common.Models.Download.Validators {
    public static class PredefinedInputFilterValueDescriptionValidator {
        //---
        public static void Validate(IPredefinedInputFilterValueDescription obj) {
            // value
            if (string.IsNullOrWhiteSpace(obj.Value))
                throw new ExporterException(true, ExceptionErrorCodes.PredefinedInputFilterValueDescriptionValueMustNotBeNullOrWhitespace, obj.ObjectId);

            // description
            if (string.IsNullOrWhiteSpace(obj.Description))
                throw new ExporterException(true, ExceptionErrorCodes.PredefinedInputFilterValueDescriptionDescriptionMustNotBeNullOrWhitespace, obj.ObjectId);
        }
    }
}
