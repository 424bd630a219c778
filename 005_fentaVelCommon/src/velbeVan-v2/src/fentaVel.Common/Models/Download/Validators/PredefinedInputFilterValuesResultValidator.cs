/*
 * Validates a values result by checking only its template id. A blank id, or one that fails the
 * pattern, becomes an ExporterException carrying the object's id.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Helpers;
using fentaVel.Common.Models.Download.Interfaces;
using System;

namespace fentaVel.Common.Models.Download.Validators {
    public static class PredefinedInputFilterValuesResultValidator {
        //---
        public static void Validate(IPredefinedInputFilterValuesResult obj) {
            // template id
            var templateIdValidationResult = IdentifierValidationHelper.ValidatePredefinedInputFilterTemplateId(obj.TemplateId);
            // The exception is built inside the switch and thrown after it. Ok leaves it null, so
            // nothing is thrown.
            Exception exValidate;
            switch (templateIdValidationResult) {
                case IdentifierValidationHelper.IdentifierValidationResult.Ok:
                    exValidate = null;
                    break;
                case IdentifierValidationHelper.IdentifierValidationResult.NullOrWhitespace:
                    exValidate = new ExporterException(true, ExceptionErrorCodes.PredefinedInputFilterTemplateIdMustNotBeNullOrWhitespace, obj.ObjectId);
                    break;
                case IdentifierValidationHelper.IdentifierValidationResult.Pattern:
                    exValidate = new ExporterException(true, ExceptionErrorCodes.PredefinedInputFilterTemplateIdPatternInvalid, obj.ObjectId);
                    break;
                default:
                    // Catches helper results this switch does not handle; a result value added to
                    // the helper later would end up here.
                    throw new InvalidOperationException();
            }
            if (exValidate != null)
                throw exValidate;
        }
    }
}
