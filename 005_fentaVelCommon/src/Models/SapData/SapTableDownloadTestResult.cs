/*
 * Immutable result of a table download test. It pairs a failure reason with an exception message,
 * and ToString renders both for logging.
 */
using fentaVel.Common.Extensions;

namespace fentaVel.Common.Models.SapData {
    public sealed class SapTableDownloadTestResult {

        public SapTableDownloadTestResult(ESapTableDownloadTestFailureReason failureReason, string exceptionMessage) {
            FailureReason = failureReason;
            ExceptionMessage = exceptionMessage;
        }

        public ESapTableDownloadTestFailureReason FailureReason { get; }
        public string ExceptionMessage { get; }

        public override string ToString() {
            return $"{nameof(SapTableDownloadTestResult)}[" +
                   $"{nameof(FailureReason)}={FailureReason}," +
                   $"{nameof(ExceptionMessage)}={ExceptionMessage}]";
        }
    }
}
