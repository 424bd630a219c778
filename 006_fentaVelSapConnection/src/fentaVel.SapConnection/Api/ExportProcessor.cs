/*
 * Runs one table export over the SAP connection stored in a shared ExportInformationData. Process
 * checks the required export information, then pings the stored connection, and only then exports.
 * The export builds a QueryManager from the parameters' filter conditions and key field filter and
 * hands it, together with the connection, to a SapConnectionDataExtractor built from the table and
 * settings. This class never creates a connection: if none was stored beforehand, for example by
 * ConnectForExportProcessor, it reports NotConnected. Expected failures become SapExportResult
 * values, and SAP or other errors dispose the stored connection so that a later connect step
 * starts fresh.
 */
using System;
using prilaTor.Helper;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Api
{
    /// <summary>
    /// Process the export for the <see cref="SapConnection" />.
    /// </summary>
    public sealed class ExportProcessor
    {
        #region Constructors
        /// <summary>
        /// A null ExportInformationData throws ArgumentException here, so the later methods can
        /// read it without checking.
        /// </summary>
        public ExportProcessor(ExportInformationData exportInformationData)
        {
            if (exportInformationData == null)
            {
                throw new ArgumentException(nameof(exportInformationData));
            }

            // The instance is shared, so a connection disposed here is also gone for other holders
            // of the same data.
            this.ExportInformationData = exportInformationData;
        }
        #endregion

        #region Properties
        /// <summary>
        /// One logger per type, created once and shared by all instances.
        /// </summary>
        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(ExportProcessor));

        private ExportInformationData ExportInformationData { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Processes an export by <paramref name="parameters" />
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns><see cref="SapExportResult" /> representing the result of the export process.</returns>
        public SapExportResult Process(SapExportParameters parameters)
        {
            // A null parameters object throws before any check or export step runs.
            if (parameters == null)
            {
                throw new ArgumentException(nameof(parameters));
            }

            // The checks and the export catch their own SAP and general errors, so only exceptions
            // escaping those steps reach the outer catch, where they are logged and rethrown.
            try
            {
                // Completeness is checked first because the error paths read
                // Connection.RfcFunctionName and the export reads SapTable and
                // ReadTableExportSettings.
                var exportResult = CheckExportInformationProvided();
                if (exportResult.FailureReason != ESapExportResultFailureReason.None)
                {
                    return exportResult;
                }

                // The connection is checked only after the information is complete, so a missing
                // snapshot is reported as NoExportInformation, not as NotConnected.
                exportResult = CheckHasValidSapConnection();
                if (exportResult.FailureReason != ESapExportResultFailureReason.None)
                {
                    return exportResult;
                }

                // Reached only when both checks return None.
                return Export(parameters);
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace.
                Logger.Error($"{nameof(ExportProcessor)}#{nameof(Process)}: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Checks the export information provided.
        /// </summary>
        /// <returns>
        /// <see cref="SapExportResult" /> representing the result.
        /// </returns>
        private SapExportResult CheckExportInformationProvided()
        {
            // Checks run in the order Connection, ReadTableExportSettings, SapTable, and only the
            // first gap is named in the message; the three data slots stay null in every failure
            // result here.
            if (this.ExportInformationData.Connection == null)
                return new SapExportResult(ESapExportResultFailureReason.NoExportInformation, null, null, null, nameof(this.ExportInformationData.Connection));

            if (this.ExportInformationData.ReadTableExportSettings == null)
                return new SapExportResult(ESapExportResultFailureReason.NoExportInformation, null, null, null, nameof(this.ExportInformationData.ReadTableExportSettings));

            if (this.ExportInformationData.SapTable == null)
                return new SapExportResult(ESapExportResultFailureReason.NoExportInformation, null, null, null, nameof(this.ExportInformationData.SapTable));

            // A None reason with all other arguments null is the success shape that Process tests
            // for.
            return new SapExportResult(ESapExportResultFailureReason.None, null, null, null, null);
        }

        /// <summary>
        /// Checks the has valid sap connection.
        /// </summary>
        /// <returns>
        /// <see cref="SapExportResult" /> representing the result.
        /// </returns>
        private SapExportResult CheckHasValidSapConnection()
        {
            // A null slot is reported as NotConnected without any cleanup, since there is nothing
            // to dispose.
            if (this.ExportInformationData.SapConnection == null)
                return new SapExportResult(ESapExportResultFailureReason.NotConnected, null, null, null, null);

            try
            {
                // A ping that returns without throwing counts as a valid connection; a throwing
                // ping falls into the catches below and clears the slot.
                this.ExportInformationData.SapConnection.Ping();
                return new SapExportResult(ESapExportResultFailureReason.None, null, null, null, null);
            }
            catch (Exceptions.SapException ex)
            {
                Logger.Error($"{nameof(ExportProcessor)}#{nameof(CheckHasValidSapConnection)}#{nameof(Exceptions.SapException)}: " + ex.Message, ex);

                CleanUpSapConnection();
                // Recoverable SAP errors, judged against the snapshot's RFC function name, become
                // RecoverableException, and all others become ErpException, each carrying the
                // exception message.
                return new SapExceptionEvaluation(this.ExportInformationData.Connection.RfcFunctionName).IsRecoverable(ex)
                           ? new SapExportResult(ESapExportResultFailureReason.RecoverableException, null, null, null, ex.Message)
                           : new SapExportResult(ESapExportResultFailureReason.ErpException, null, null, null, ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Error($"{nameof(ExportProcessor)}#{nameof(CheckHasValidSapConnection)}#{nameof(Exception)}: " + ex.Message, ex);

                CleanUpSapConnection();
                // Non-SAP exceptions use the generic Exception reason after the same cleanup.
                return new SapExportResult(ESapExportResultFailureReason.Exception, null, null, null, ex.Message);
            }
        }

        /// <summary>
        /// Exports the specified parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>
        /// <see cref="SapExportResult" /> representing the export result.
        /// </returns>
        /// <exception cref="ArgumentException">parameters</exception>
        private SapExportResult Export(SapExportParameters parameters)
        {
            // Repeats the null check from Process, so Export also holds its precondition when
            // called alone.
            if (parameters == null)
            {
                throw new ArgumentException(nameof(parameters));
            }

            try
            {
                // The extractor is built per call from the table snapshot and read settings that
                // were checked above.
                var sapConnectionDataExtractor = new SapConnectionDataExtractor(this.ExportInformationData.SapTable, this.ExportInformationData.ReadTableExportSettings);
                var queryManager = new Common.Queries.QueryManager();
                // The filter conditions from the parameters are added to the query manager, and
                // the key field filter is set as its dynamic filter.
                queryManager.Add(parameters.FilterConditions);
                queryManager.DynamicFilter = parameters.KeyFieldFilter;
                // The extractor's SapExportResult is returned unchanged on success, so its data
                // and failure reason come entirely from ExtractTableData.
                return sapConnectionDataExtractor.ExtractTableData(this.ExportInformationData.SapConnection, queryManager);
            }
            catch (Exceptions.SapException ex)
            {
                Logger.Error($"{nameof(ExportProcessor)}#{nameof(Export)}#{nameof(Exceptions.SapException)}: " + ex.Message, ex);

                // An error during extraction also disposes the connection, so the next export
                // attempt finds the slot cleared and reports NotConnected until a new connection
                // is stored.
                CleanUpSapConnection();
                return new SapExceptionEvaluation(this.ExportInformationData.Connection.RfcFunctionName).IsRecoverable(ex)
                           ? new SapExportResult(ESapExportResultFailureReason.RecoverableException, null, null, null, ex.Message)
                           : new SapExportResult(ESapExportResultFailureReason.ErpException, null, null, null, ex.Message);
            }
            catch (Exception ex)
            {
                Logger.Error($"{nameof(ExportProcessor)}#{nameof(Export)}#{nameof(Exception)}: " + ex.Message, ex);

                CleanUpSapConnection();
                // Non-SAP extraction errors are reported with the generic Exception reason and the
                // exception message.
                return new SapExportResult(ESapExportResultFailureReason.Exception, null, null, null, ex.Message);
            }
        }

        /// <summary>
        /// Cleans up the sap connection.
        /// </summary>
        private void CleanUpSapConnection()
        {
            try
            {
                // The value returned by DisposeSilent replaces the stored reference, so the shared
                // slot no longer holds the disposed connection object.
                this.ExportInformationData.SapConnection = MemoryManagementHelper.DisposeSilent<SapConnection>(this.ExportInformationData.SapConnection);
            }
            catch (Exception ex)
            {
                // Cleanup errors are only logged, so the caller still receives the failure result
                // that triggered the cleanup.
                Logger.Error($"{nameof(ExportProcessor)}#{nameof(CleanUpSapConnection)}: " + ex.Message, ex);
            }
        }

        #endregion
    }
}
