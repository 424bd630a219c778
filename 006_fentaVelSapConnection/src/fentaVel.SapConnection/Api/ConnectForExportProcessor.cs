/*
 * Prepares the SAP connection kept in a shared ExportInformationData so that an export can run on
 * it. Process first checks that Connection, ReadTableExportSettings and SapTable are all set. It
 * then builds a new SapConnection from the connection snapshot if none is stored, or pings the one
 * already stored. Expected failures are returned as a ConnectForExportResult with a reason and a
 * message rather than thrown, and SAP errors are split into recoverable and ERP reasons by
 * SapExceptionEvaluation. Every such failure also disposes the stored connection, so the shared
 * data never keeps a connection that just failed.
 */
using System;
using prilaTor.Helper;
using fentaVel.Common.Models.SapData;
using fentaVel.CommonServer.Logging;
using fentaVel.PrivacyProtection;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Api
{
    /// <summary>
    /// Process the connecting for new export for the <see cref="SapConnection" />.
    /// </summary>
    public sealed class ConnectForExportProcessor
    {
        #region Constructors
        /// <summary>
        /// Keeps a reference to the caller's instance rather than a copy, so a connection created
        /// or cleared here is seen by every other holder of the same ExportInformationData, such as
        /// an ExportProcessor.
        /// </summary>
        public ConnectForExportProcessor(ExportInformationData exportInformationData)
        {
            this.ExportInformationData = exportInformationData;
        }
        #endregion

        #region Properties
        /// <summary>
        /// One logger per type, created once and shared by all instances.
        /// </summary>
        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(ConnectForExportProcessor));

        private ExportInformationData ExportInformationData { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Processes a connection for a new export by <paramref name="parameters" />
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns><see cref="ConnectForExportResult" /> representing the result of the connecting process.</returns>
        public ConnectForExportResult Process(ConnectForExportParameters parameters)
        {
            // A null parameters object throws ArgumentException before any shared state is read or
            // changed.
            if (parameters == null)
            {
                throw new ArgumentException(nameof(parameters));
            }

            // Expected SAP and general failures are already turned into results inside Connect, so
            // only exceptions escaping the checks themselves reach the outer catch, where they are
            // logged and rethrown.
            try
            {
                // Validation runs before connecting because the connect and error paths read
                // Connection, for example AsSapConnectionInfo and RfcFunctionName, and the export
                // later needs the settings and the table.
                var connectForExportResult = CheckExportInformationProvided();
                // Any reason other than None stops the process; the result's message is then the
                // name of the missing property.
                if (connectForExportResult.FailureReason != EConnectForExportFailureReason.None)
                {
                    return connectForExportResult;
                }

                return Connect();
            }
            catch (Exception ex)
            {
                Logger.Error($"{nameof(ConnectForExportProcessor)}#{nameof(Process)}: " + ex.Message, ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Checks the export information provided.
        /// </summary>
        /// <returns>
        /// <see cref="ConnectForExportResult" /> representing the result.
        /// </returns>
        private ConnectForExportResult CheckExportInformationProvided()
        {
            // Checks run in the order Connection, ReadTableExportSettings, SapTable, and only the
            // first gap is reported; for example, with both settings and table null, the message
            // is "ReadTableExportSettings".
            if (this.ExportInformationData.Connection == null)
                return new ConnectForExportResult(EConnectForExportFailureReason.NoExportInformation, nameof(this.ExportInformationData.Connection));

            if (this.ExportInformationData.ReadTableExportSettings == null)
                return new ConnectForExportResult(EConnectForExportFailureReason.NoExportInformation, nameof(this.ExportInformationData.ReadTableExportSettings));

            if (this.ExportInformationData.SapTable == null)
                return new ConnectForExportResult(EConnectForExportFailureReason.NoExportInformation, nameof(this.ExportInformationData.SapTable));

            // A None reason with a null message is the success shape that Process tests for.
            return new ConnectForExportResult(EConnectForExportFailureReason.None, null);
        }

        /// <summary>
        /// Processes the SAP connection.
        /// </summary>
        /// <returns>
        /// <see cref="ConnectForExportResult" /> representing the result.
        /// </returns>
        private ConnectForExportResult Connect()
        {
            // A null slot means nothing was connected yet or a previous failure cleared it, so a
            // new connection is built; otherwise the existing one is reused only after it answers
            // a ping.
            if (this.ExportInformationData.SapConnection == null)
            {
                return EstablishNewConnection();
            }

            return ValidateConnection();
        }

        /// <summary>
        /// Validates the connection.
        /// </summary>
        /// <returns>
        /// <see cref="ConnectForExportResult" /> representing the validation.
        /// </returns>
        private ConnectForExportResult ValidateConnection()
        {
            try
            {
                // If Ping returns without throwing, the stored connection is treated as alive and
                // stays in place.
                this.ExportInformationData.SapConnection.Ping();

                return new ConnectForExportResult(EConnectForExportFailureReason.None, null);
            }
            catch (Exceptions.SapException ex)
            {
                Logger.Error($"{nameof(ConnectForExportProcessor)}#{nameof(ValidateConnection)}#{nameof(Exceptions.SapException)}: " + ex.Message, ex);

                // Cleanup runs before the error is classified, so the broken connection leaves the
                // shared data whichever reason is returned, and the next Connect builds a fresh
                // one.
                CleanUpSapConnection();
                // Classification uses the RFC function name of the connection snapshot:
                // recoverable SAP errors get RecoverableException, all others get ErpException,
                // and both carry the exception message.
                return new SapExceptionEvaluation(this.ExportInformationData.Connection.RfcFunctionName).IsRecoverable(ex)
                           ? new ConnectForExportResult(EConnectForExportFailureReason.RecoverableException, ex.Message)
                           : new ConnectForExportResult(EConnectForExportFailureReason.ErpException, ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Error($"{nameof(ConnectForExportProcessor)}#{nameof(ValidateConnection)}#{nameof(Exception)}: " + ex.Message, ex);

                CleanUpSapConnection();
                // Non-SAP exceptions are reported with the generic Exception reason after the same
                // cleanup.
                return new ConnectForExportResult(EConnectForExportFailureReason.Exception, ex.Message);
            }
        }

        /// <summary>
        /// Establishes the new connection.
        /// </summary>
        /// <returns>
        /// <see cref="ConnectForExportResult" /> representing the establishment.
        /// </returns>
        private ConnectForExportResult EstablishNewConnection()
        {
            try
            {
                // Combines the snapshot converted to connection info, the test download table name
                // of the selected credential and the default crypter into the input the
                // SapConnection constructor takes.
                var extendedSapConnectionInfo = new ExtendedSapConnectionInfo
                                                {
                                                    SapConnectionInfo = this.ExportInformationData.Connection.AsSapConnectionInfo(),
                                                    TestDownloadTablename = this.ExportInformationData.Connection.SelectedCredential.TestDownloadTablename,
                                                    Crypter = CrypterFactory.DefaultCrypter()
                                                };

                // Storing the new connection in the shared data is the success effect that
                // ExportProcessor relies on later; if construction throws, this assignment never
                // happens.
                this.ExportInformationData.SapConnection = new SapConnection(extendedSapConnectionInfo);
                return new ConnectForExportResult(EConnectForExportFailureReason.None, null);
            }
            catch (Exceptions.SapException ex)
            {
                Logger.Error($"{nameof(ConnectForExportProcessor)}#{nameof(EstablishNewConnection)}#{nameof(Exceptions.SapException)}: " + ex.Message, ex);

                CleanUpSapConnection();
                return new SapExceptionEvaluation(this.ExportInformationData.Connection.RfcFunctionName).IsRecoverable(ex)
                           ? new ConnectForExportResult(EConnectForExportFailureReason.RecoverableException, ex.Message)
                           : new ConnectForExportResult(EConnectForExportFailureReason.ErpException, ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Error($"{nameof(ConnectForExportProcessor)}#{nameof(EstablishNewConnection)}#{nameof(Exception)}: " + ex.Message, ex);

                CleanUpSapConnection();
                return new ConnectForExportResult(EConnectForExportFailureReason.Exception, ex.Message);
            }
        }

        /// <summary>
        /// Cleans up the sap connection.
        /// </summary>
        private void CleanUpSapConnection()
        {
            try
            {
                // The value returned by DisposeSilent replaces the stored reference, so the slot
                // no longer holds the disposed connection object.
                this.ExportInformationData.SapConnection = MemoryManagementHelper.DisposeSilent<SapConnection>(this.ExportInformationData.SapConnection);
            }
            catch (Exception ex)
            {
                // Errors during cleanup are only logged, so the caller still receives the failure
                // result of the step that triggered the cleanup.
                Logger.Error($"{nameof(ConnectForExportProcessor)}#{nameof(CleanUpSapConnection)}: " + ex.Message, ex);
            }
        }

        #endregion
    }
}
