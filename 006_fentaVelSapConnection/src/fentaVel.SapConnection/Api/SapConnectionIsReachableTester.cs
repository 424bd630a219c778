/*
 * Checks that a stored connection can be reached by opening a SapConnection and pinging it, and
 * returns the outcome as a result object. The connection is built from the snapshot with the
 * default crypter, and both are disposed before success is reported. Failures do not escape Test:
 * a SapException becomes ErpException and any other exception becomes Exception, each with its
 * message and an error log entry.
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

    public sealed class SapConnectionIsReachableTester
    {
        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(SapConnectionIsReachableTester));

        public SapConnectionIsReachableTester(IConnectionSnapshot connection)
        {
            // Null is rejected at construction, so Test itself never sees a missing snapshot.
            this.Connection = connection ?? throw new ArgumentException(nameof(connection));
        }

        private IConnectionSnapshot Connection { get; }

        public SapConnectionIsReachableTestResult Test()
        {
            try
            {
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
                        // Only the ping is done and no table data is read, so success here covers
                        // reachability only, not table access.
                        sapConnection.Ping();
                    }
                }

                // A failing dispose after a good ping still lands in the catch blocks and is
                // reported as a failure.
                return new SapConnectionIsReachableTestResult(ESapConnectionIsReachableTestFailureReason.None, null);
            }
            catch (SapException sapException)
            {
                Logger.Error($"{nameof(SapConnectionIsReachableTester)}#{nameof(this.Test)}#{nameof(SapException)}: {sapException.Message}", sapException);
                return new SapConnectionIsReachableTestResult(ESapConnectionIsReachableTestFailureReason.ErpException, sapException.Message);
            }
            catch (Exception exception)
            {
                Logger.Error($"{nameof(SapConnectionIsReachableTester)}#{nameof(this.Test)}#{nameof(Exception)}: {exception.Message}", exception);
                return new SapConnectionIsReachableTestResult(ESapConnectionIsReachableTestFailureReason.Exception, exception.Message);
            }
        }
    }
}
