/*
 * Requires a test result to hold at least one test record; an empty TestRecords collection throws
 * ExporterException carrying the result's ObjectId.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Validators {
    public static class AxTestResultValidator {
        public static void Validate(IAxTestResult obj) {
            if (obj.TestRecords.Count == 0)
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxTestResultNotItems, objectId: obj.ObjectId);
        }
    }
}
