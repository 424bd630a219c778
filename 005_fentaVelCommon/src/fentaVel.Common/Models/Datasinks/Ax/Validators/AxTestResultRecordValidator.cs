/*
 * Rejects a test result record whose TestItem is None and reports the record's ObjectId in the
 * ExporterException; every other enum value passes.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Validators {
    public static class AxTestResultRecordValidator {
        public static void Validate(IAxTestResultRecord obj) {
            if (obj.TestItem == EAxTestItem.None)
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxTestResultRecordTestItemNone, objectId: obj.ObjectId);
        }
    }
}
