namespace fentaVel.Common.Models.SapConnection {
    /// <summary>
    /// Represents the result of the test if an SAP connection is reachable.
    /// </summary>
    public sealed class SapConnectionIsReachableTestResult {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="failureReason">The failure reason.</param>
        /// <param name="exceptionMessage">The exception message (if available).</param>
        public SapConnectionIsReachableTestResult(ESapConnectionIsReachableTestFailureReason failureReason, string exceptionMessage) {
            FailureReason = failureReason;
            ExceptionMessage = exceptionMessage;
        }

        #region Properties
        /// <summary>
        /// The reason why the test failed.
        /// </summary>
        public ESapConnectionIsReachableTestFailureReason FailureReason {
            get;
        }

        /// <summary>
        /// The exception message.
        /// </summary>
        public string ExceptionMessage {
            get;
        }
        #endregion

        /// <inheritdoc />
        public override string ToString() {
            return $"SapConnectionIsReachableTestResult[" +
                   $"{nameof(FailureReason)}={FailureReason}," +
                   $"{nameof(ExceptionMessage)}={ExceptionMessage}]";
        }
    }
}
