/*
 * Tests that tables can be resolved through a connection and returns the outcome as a result
 * object. Test builds the connection info from the snapshot with the default crypter, opens a
 * SapConnection and calls StartTableResolvingTest on it. Both the connection and the crypter are
 * disposed before the result is built. A missing table is reported as TableNotFound, other
 * SapExceptions as ErpException and any other exception as Exception; each is logged and carries
 * its message.
 */
namespace fentaVel.SapConnection.Api
{
    using System;

    using fentaVel.Common.Models.SapConnection.Interfaces;
    using fentaVel.Common.Models.SapData;
    using fentaVel.CommonServer.Logging;
    using fentaVel.PrivacyProtection;
    using fentaVel.SapConnection.Exceptions;
    using fentaVel.SapConnection.Extensions;
    using fentaVel.SapConnection.Model;

    public sealed class SapTableGetTester
    {
        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(SapTableGetTester));

        public SapTableGetTestResult Test(IConnectionSnapshot connection)
        {
            // Null is checked before the try, so it surfaces as an ArgumentException instead of a
            // failure result.
            if (connection == null)
            {
                throw new ArgumentException(nameof(connection));
            }

            try
            {
                using (var crypter = CrypterFactory.DefaultCrypter())
                {
                    var extendedSapConnectionInfo = new ExtendedSapConnectionInfo
                    {
                        SapConnectionInfo = connection.AsSapConnectionInfo(),
                        TestDownloadTablename = connection.SelectedCredential.TestDownloadTablename,
                        Crypter = crypter,
                    };
                    using (var sapConnection = new SapConnection(extendedSapConnectionInfo))
                    {
                        // No table name is passed here, unlike the download test, although the
                        // connection info carries TestDownloadTablename.
                        sapConnection.StartTableResolvingTest();
                    }
                }

                return new SapTableGetTestResult(ESapTableGetTestFailureReason.None, null);
            }
            catch (SapTableNotFoundException sapTableNotFoundException)
            {
                // Caught before SapException, so a missing table keeps its own reason.
                Logger.Error($"{nameof(SapTableGetTester)}#{nameof(this.Test)}#{nameof(SapTableNotFoundException)}: {sapTableNotFoundException.Message}", sapTableNotFoundException);
                return new SapTableGetTestResult(ESapTableGetTestFailureReason.TableNotFound, sapTableNotFoundException.Message);
            }
            catch (SapException sapException)
            {
                Logger.Error($"{nameof(SapTableGetTester)}#{nameof(this.Test)}#{nameof(SapException)}: {sapException.Message}", sapException);
                return new SapTableGetTestResult(ESapTableGetTestFailureReason.ErpException, sapException.Message);
            }
            catch (Exception exception)
            {
                Logger.Error($"{nameof(SapTableGetTester)}#{nameof(this.Test)}#{nameof(Exception)}: {exception.Message}", exception);
                return new SapTableGetTestResult(ESapTableGetTestFailureReason.Exception, exception.Message);
            }
        }
    }
}
