using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.SapConnection {
    /// <summary>
    /// This class represents the result of the staging test to download a bulk.
    /// </summary>
    public sealed class SapBulkStagingTestResult {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="failureReason">The failure reason.</param>
        /// <param name="exceptionMessage">The exception message (if available).</param>
        /// <param name="testResults">All test results (normal and cumulate results).</param>
        public SapBulkStagingTestResult(ESapBulkStagingTestFailureReason failureReason, string exceptionMessage, IList<SapStagingTestResult> testResults) {
            FailureReason = failureReason;
            ExceptionMessage = exceptionMessage;
            StagingTestResults = new ReadOnlyCollection<SapStagingTestResult>(testResults ?? new List<SapStagingTestResult>());
        }

        #region Properties
        /// <summary>
        /// The reason why the test has failed.
        /// </summary>
        public ESapBulkStagingTestFailureReason FailureReason {
            get;
        }

        /// <summary>
        /// The message of the exception (if an exception occured).
        /// </summary>
        public string ExceptionMessage {
            get;
        }

        /// <summary>
        /// List of all test results (normal tests as well as cumulate tests).
        /// </summary>
        public ReadOnlyCollection<SapStagingTestResult> StagingTestResults {
            get;
        }
        #endregion

        /// <inheritdoc />
        public override string ToString() {
            return $"SapBulkStagingTestResult[" +
                   $"{nameof(FailureReason)}={FailureReason}, " +
                   $"ExceptionMessage={ExceptionMessage}, " +
                   $"{nameof(StagingTestResults)}={StagingTestResults.Count}]";
        }
    }
}
