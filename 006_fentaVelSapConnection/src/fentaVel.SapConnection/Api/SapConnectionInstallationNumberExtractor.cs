/*
 * Reads the installation number of the system a stored connection points to, and reports the
 * outcome as a result object instead of throwing. Extract builds the connection info with the
 * default crypter, opens a SapConnection and asks it for the number. It then disposes the
 * connection and the crypter. Any exception, including one raised during disposal, becomes a
 * failure result: SapException maps to ErpException, everything else maps to Exception, and the
 * exception message travels in the result.
 */
namespace fentaVel.SapConnection.Api
{
    using System;

    using fentaVel.Common.Models.SapConnection;
    using fentaVel.Common.Models.SapConnection.Interfaces;
    using fentaVel.CommonServer.Logging;
    using fentaVel.PrivacyProtection;
    using fentaVel.SapConnection.Exceptions;
    using fentaVel.SapConnection.Extensions;
    using fentaVel.SapConnection.Model;

    public sealed class SapConnectionInstallationNumberExtractor
    {
        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(SapConnectionInstallationNumberExtractor));

        public SapConnectionInstallationNumberExtractor(IConnectionSnapshot connection)
        {
            // A null snapshot is rejected here, so Extract can use Connection without checking it.
            this.Connection = connection ?? throw new ArgumentException(nameof(connection));
        }

        private IConnectionSnapshot Connection { get; }

        public SapConnectionInstallationNumberExtractionResult Extract()
        {
            try
            {
                string installationNumber;
                using (var crypter = CrypterFactory.DefaultCrypter())
                {
                    var extendedSapConnectionInfo = new ExtendedSapConnectionInfo
                    {
                        SapConnectionInfo = this.Connection.AsSapConnectionInfo(),
                        TestDownloadTablename = this.Connection.SelectedCredential.TestDownloadTablename,
                        Crypter = crypter,
                    };
                    using (var sapConnection = new SapConnection(extendedSapConnectionInfo))
                    {
                        installationNumber = sapConnection.GetInstallationNumber();
                    }
                }

                // Built only after both using blocks have closed, so a successful read followed by
                // a failing dispose still ends as a failure.
                return new SapConnectionInstallationNumberExtractionResult(ESapConnectionInstallationNumberExtractionFailureReason.None, installationNumber, null);
            }
            catch (SapException sapException)
            {
                Logger.Error($"{nameof(SapConnectionInstallationNumberExtractor)}#{nameof(this.Extract)}#{nameof(SapException)}: {sapException.Message}", sapException);
                return new SapConnectionInstallationNumberExtractionResult(ESapConnectionInstallationNumberExtractionFailureReason.ErpException, null, sapException.Message);
            }
            catch (Exception ex)
            {
                Logger.Error($"{nameof(SapConnectionInstallationNumberExtractor)}#{nameof(this.Extract)}#{nameof(Exception)}: {ex.Message}", ex);
                return new SapConnectionInstallationNumberExtractionResult(ESapConnectionInstallationNumberExtractionFailureReason.Exception, null, ex.Message);
            }
        }
    }
}
