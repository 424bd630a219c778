/*
 * Immutable result of a table get test. It pairs a failure reason with an exception message, and
 * ToString prints both.
 */
using fentaVel.Common.Extensions;

namespace fentaVel.Common.Models.SapData {
    public sealed class SapTableGetTestResult {

        public SapTableGetTestResult(ESapTableGetTestFailureReason failureReason, string exceptionMessage) {
            FailureReason = failureReason;
            ExceptionMessage = exceptionMessage;
        }

        public ESapTableGetTestFailureReason FailureReason { get; }
        public string ExceptionMessage { get; }

        public override string ToString() {
            return $"{nameof(SapTableGetTestResult)}[" +
                   $"{nameof(FailureReason)}={FailureReason}," +
                   $"{nameof(ExceptionMessage)}={ExceptionMessage}]";
        }
    }
}
