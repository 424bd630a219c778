namespace fentaVel.Common.Models.SapConnection {
    /// <summary>
    /// This class represents the result of the staging test to download a single table.
    /// </summary>
    public sealed class SapStagingTestResult {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="failureReason">The failure reason.</param>
        /// <param name="exceptionMessage">The exception message (if available).</param>
        public SapStagingTestResult(ESapStagingTestFailureReason failureReason, string exceptionMessage) {
            FailureReason = failureReason;
            ExceptionMessage = exceptionMessage;
        }

        #region Properties
        /// <summary>
        /// The reason why the test has failed.
        /// </summary>
        public ESapStagingTestFailureReason FailureReason {
            get;
        }

        /// <summary>
        /// The message of the exception (if an exception occured).
        /// </summary>
        public string ExceptionMessage {
            get;
        }
        #endregion

        /// <inheritdoc />
        public override string ToString() {
            return $"SapStagingTestResult[" +
                   $"{nameof(FailureReason)}={FailureReason}, " +
                   $"ExceptionMessage={ExceptionMessage}]";
        }
    }
}
