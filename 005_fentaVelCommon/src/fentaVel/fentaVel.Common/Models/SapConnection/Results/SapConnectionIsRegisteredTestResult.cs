namespace fentaVel.Common.Models.SapConnection {
    /// <summary>
    /// Represents the result of the test if an SAP Rfc function module is registered.
    /// </summary>
    public sealed class SapConnectionIsRegisteredTestResult {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="failureReason">The failure reason.</param>
        /// <param name="exceptionMessage">The exception message (if available).</param>
        public SapConnectionIsRegisteredTestResult(ESapConnectionIsRegisteredTestFailureReason failureReason, string exceptionMessage) {
            FailureReason = failureReason;
            ExceptionMessage = exceptionMessage;
        }

        #region Properties
        /// <summary>
        /// The reason why the test failed.
        /// </summary>
        public ESapConnectionIsRegisteredTestFailureReason FailureReason {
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
            return $"SapConnectionIsRegisteredTestResult[" +
                   $"{nameof(FailureReason)}={FailureReason}," +
                   $"{nameof(ExceptionMessage)}={ExceptionMessage}]";
        }
    }
}
