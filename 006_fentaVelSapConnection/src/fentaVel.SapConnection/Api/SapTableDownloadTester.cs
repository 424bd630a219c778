/*
 * Tests a download from the connection's configured test table and reports the outcome as a result
 * object. Test opens a SapConnection with the default crypter and fetches the table named by the
 * selected credential's TestDownloadTablename. It hands that table, with
 * ReadTableExportSettings.TestSettings(), to SapConnectionDataExtractor, which runs the test
 * download over the same open connection. Exceptions inside the try become failure results: a
 * missing table gives TableNotFound, other SapExceptions give ErpException and anything else gives
 * Exception.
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

    public sealed class SapTableDownloadTester
    {
        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(SapTableDownloadTester));

        public SapTableDownloadTestResult Test(IConnectionSnapshot connection)
        {
            // A null connection throws before the try, so the caller gets an ArgumentException
            // rather than a failure result.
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
                        // GetTable is called first, so a lookup failure ends the test before the
                        // extractor is created.
                        var dataExtractor = new SapConnectionDataExtractor(sapConnection.GetTable(connection.SelectedCredential.TestDownloadTablename), ReadTableExportSettings.TestSettings());
                        dataExtractor.StartTestDownloadTest(sapConnection);
                    }
                }

                return new SapTableDownloadTestResult(ESapTableDownloadTestFailureReason.None, null);
            }
            catch (SapTableNotFoundException sapTableNotFoundException)
            {
                // SapTableNotFoundException is caught ahead of SapException, so a missing table is
                // reported as TableNotFound and not as a general ERP error.
                Logger.Error($"{nameof(SapTableDownloadTester)}#{nameof(this.Test)}#{nameof(SapTableNotFoundException)}: {sapTableNotFoundException.Message}", sapTableNotFoundException);
                return new SapTableDownloadTestResult(ESapTableDownloadTestFailureReason.TableNotFound, sapTableNotFoundException.Message);
            }
            catch (SapException sapException)
            {
                Logger.Error($"{nameof(SapTableDownloadTester)}#{nameof(this.Test)}#{nameof(SapException)}: {sapException.Message}", sapException);
                return new SapTableDownloadTestResult(ESapTableDownloadTestFailureReason.ErpException, sapException.Message);
            }
            catch (Exception exception)
            {
                Logger.Error($"{nameof(SapTableDownloadTester)}#{nameof(this.Test)}#{nameof(Exception)}: {exception.Message}", exception);
                return new SapTableDownloadTestResult(ESapTableDownloadTestFailureReason.Exception, exception.Message);
            }
        }
    }
}
