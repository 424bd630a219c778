namespace fentaVel.Common.Models.SapConnection {
    /// <summary>
    /// Represents the result of an extraction of the installation number from an SAP connection.
    /// </summary>
    public sealed class SapConnectionInstallationNumberExtractionResult {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="failureReason">The failure reason.</param>
        /// <param name="installationNumber">The installation number (if extraction was successful).</param>
        /// <param name="exceptionMessage">The exception message (if an exception has occured).</param>
        public SapConnectionInstallationNumberExtractionResult(ESapConnectionInstallationNumberExtractionFailureReason failureReason, string installationNumber, string exceptionMessage) {
            FailureReason = failureReason;
            InstallationNumber = installationNumber;
            ExceptionMessage = exceptionMessage;
        }

        #region Properties
        /// <summary>
        /// The reason why the test failed.
        /// </summary>
        public ESapConnectionInstallationNumberExtractionFailureReason FailureReason {
            get;
        }

        /// <summary>
        /// The installation number.
        /// </summary>
        public string InstallationNumber {
            get;
        }

        /// <summary>
        /// The exception message (or NULL).
        /// </summary>
        public string ExceptionMessage {
            get;
        }
        #endregion

        /// <inheritdoc />
        public override string ToString() {
            return $"SapConnectionInstallationNumberExtractionResult[" +
                   $"{nameof(FailureReason)}={FailureReason}, " +
                   $"{nameof(InstallationNumber)}={InstallationNumber}, " +
                   $"{nameof(ExceptionMessage)}={ExceptionMessage} ]";
        }
    }
}
