/*
 * Fetches a snapshot of a table through a stored connection and wraps it, or the reason it could
 * not be fetched, in a SapTableRetrievingResult. Retrieve checks its input and calls
 * RetrieveTable. RetrieveTable builds the connection info with a crypter chosen by the privacy
 * protection level, then either makes one attempt or lets SapTableRetrieverRetryController repeat
 * DoRetrieveTable. Each attempt opens a new SapConnection in a shared SapConnectionContainer and
 * disposes it afterwards. Retrieve maps the exception type to a failure reason, most specific
 * first, and logs it.
 */
namespace fentaVel.SapConnection.Api
{
    using System;

    using fentaVel.Common.Models.SapConnection.Interfaces;
    using fentaVel.Common.Models.SapData;
    using fentaVel.Common.Models.SapData.Interfaces;
    using fentaVel.CommonServer.Logging;
    using fentaVel.PrivacyProtection;
    using fentaVel.SapConnection.Exceptions;
    using fentaVel.SapConnection.Extensions;
    using fentaVel.SapConnection.Model;

    public sealed class SapTableRetriever
    {
        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(SapTableRetriever));

        public SapTableRetrievingResult Retrieve(SapTableRetrievingParameters parameters)
        {
            // Null parameters throw here, outside the try, rather than becoming a failure result.
            if (parameters == null)
            {
                throw new ArgumentException(nameof(parameters));
            }

            try
            {
                var sapTable = this.RetrieveTable(parameters);
                // A null table is turned into SapTableNotFoundException inside the try. It is then
                // reported like a not-found error thrown by the connection: NotFound, with the
                // message "Table 'X' not found".
                if (sapTable == null)
                {
                    throw new SapTableNotFoundException($"Table '{parameters.Tablename}' not found");
                }

                return new SapTableRetrievingResult(ESapTableRetrievingFailureReason.None, sapTable, null);
            }
            catch (SapRfcFunctionNotFoundException sapRfcFunctionNotFoundException)
            {
                Logger.Error($"{nameof(SapTableRetriever)}#{nameof(this.Retrieve)}#{nameof(SapRfcFunctionNotFoundException)}: {sapRfcFunctionNotFoundException.Message}", sapRfcFunctionNotFoundException);
                return new SapTableRetrievingResult(ESapTableRetrievingFailureReason.RfcNotFound, null, sapRfcFunctionNotFoundException.Message);
            }
            catch (SapTableNotFoundException sapTableNotFoundException)
            {
                Logger.Error($"{nameof(SapTableRetriever)}#{nameof(this.Retrieve)}#{nameof(SapTableNotFoundException)}: {sapTableNotFoundException.Message}", sapTableNotFoundException);
                return new SapTableRetrievingResult(ESapTableRetrievingFailureReason.NotFound, null, sapTableNotFoundException.Message);
            }
            catch (SapAppendStructureNotExportableException sapAppendStructureNotExportableException)
            {
                // This log line names the table rather than the exception message; the message
                // still goes into the result.
                Logger.Error($"{nameof(SapTableRetriever)}#{nameof(this.Retrieve)}#{nameof(SapAppendStructureNotExportableException)}: Appendstructure '{parameters.Tablename}' is not exportable", sapAppendStructureNotExportableException);
                return new SapTableRetrievingResult(ESapTableRetrievingFailureReason.AppendStructure, null, sapAppendStructureNotExportableException.Message);
            }
            catch (SapDataStructureNotExportableException sapDataStructureNotExportableException)
            {
                Logger.Error($"{nameof(SapTableRetriever)}#{nameof(this.Retrieve)}#{nameof(SapDataStructureNotExportableException)}: Tablestructure '{parameters.Tablename}' is not exportable", sapDataStructureNotExportableException);
                return new SapTableRetrievingResult(ESapTableRetrievingFailureReason.Structure, null, sapDataStructureNotExportableException.Message);
            }
            catch (SapException sapException)
            {
                // Any SapException not matched by the catches above ends here as ErpException.
                Logger.Error($"{nameof(SapTableRetriever)}#{nameof(this.Retrieve)}#{nameof(SapException)}: {sapException.Message}", sapException);
                return new SapTableRetrievingResult(ESapTableRetrievingFailureReason.ErpException, null, sapException.Message);
            }
            catch (Exception exception)
            {
                // Non-SAP exceptions land here with reason Exception, for example the
                // ArgumentException that a blank table name raises in DoRetrieveTable.
                Logger.Error($"{nameof(SapTableRetriever)}#{nameof(this.Retrieve)}#{nameof(Exception)}: {exception.Message}", exception);
                return new SapTableRetrievingResult(ESapTableRetrievingFailureReason.Exception, null, exception.Message);
            }
        }

        private ISapTableSnapshot RetrieveTable(SapTableRetrievingParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentException(nameof(parameters));
            }

            IConnectionSnapshot connection = parameters.Connection;
            int privacyProtectionLevel = parameters.PrivacyProtectionLevel;
            string tablename = parameters.Tablename;
            // The crypter depends on the request's privacy protection level and stays open across
            // all attempts, because the retry loop runs inside this using block.
            using (var crypter = CrypterFactory.GetCrypter(privacyProtectionLevel, ""))
            {
                var extendedSapConnectionInfo = new ExtendedSapConnectionInfo
                {
                    SapConnectionInfo = connection.AsSapConnectionInfo(),
                    TestDownloadTablename = connection.SelectedCredential.TestDownloadTablename,
                    Crypter = crypter,
                };
                // One container is shared by every attempt, so DoRetrieveTable can dispose the
                // previous attempt's connection before it opens a new one.
                var container = new SapConnectionContainer(extendedSapConnectionInfo);
                // Without the retry flag, a single attempt is made and any exception goes straight
                // to Retrieve.
                if (parameters.ConnectionLostRetry)
                {
                    var sapTableRetrieverRetryController = new SapTableRetrieverRetryController(connection);
                    return sapTableRetrieverRetryController.Retry(() => this.DoRetrieveTable(container, tablename));
                }

                return this.DoRetrieveTable(container, tablename);
            }
        }

        private ISapTableSnapshot DoRetrieveTable(SapConnectionContainer container, string tablename)
        {
            if (container == null)
            {
                throw new ArgumentException(nameof(container));
            }

            if (string.IsNullOrWhiteSpace(tablename))
            {
                throw new ArgumentException(nameof(tablename));
            }

            try
            {
                // Clears any connection left in the container, so each attempt, retries included,
                // starts on a new connection.
                container.DisposeSapConnection();
                container.SapConnection = new SapConnection(container.ExtendedSapConnectionInfo);
                return container.SapConnection.GetTable(tablename);
            }
            finally
            {
                // Runs on success and on failure, so the container never holds an open connection
                // after this method returns.
                container.DisposeSapConnection();
            }
        }
    }
}
