/*
 * Checks that a test case has both a Database and an Api reference, throwing ExporterException
 * with the object's id on the first one that is missing.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Validators {
    public static class AxTestCaseValidator {
        public static void Validate(IAxTestCase obj) {
            // Database is checked before Api, so when both are null only the database error code
            // is reported.
            if (obj.Database == null)
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxTestCaseDatabaseNull, objectId: obj.ObjectId);

            if (obj.Api == null)
                // ReSharper disable once ThrowingSystemException
                throw new ExporterException(instantErrorMessage: true, ExceptionErrorCodes.AxTestCaseApiNull, objectId: obj.ObjectId);
        }
    }
}
