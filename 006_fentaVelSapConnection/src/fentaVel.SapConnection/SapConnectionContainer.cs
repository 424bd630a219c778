/*
 * Holds a shared SapConnection behind a lock, and runs table data extraction over one in stages
 * whose failures come back as result objects. SapConnectionContainer serializes reads, writes and
 * disposal of its connection with one lock. SapConnectionDataExtractorExecutionProtection runs a
 * delegate with a start timestamp and turns any exception into a SapExportResult, marked
 * recoverable when SapExceptionEvaluation says so. SapConnectionDataExtractor uses that wrapper
 * for three stages in a fixed order: ping the connection, build the read-table RFC function, then
 * execute it and return its data. It stops at the first stage that reports a failure.
 */
using System;
using prilaTor.Helper;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.Common.Queries;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Exceptions;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.Helper;
using fentaVel.SapConnection.Model;
using fentaVel.SapConnection.SapCommands.Creation.ReadTableData;
using fentaVel.SapConnection.SapCommands.Reading.ReadTableData;
using ERPConnect;

namespace fentaVel.SapConnection
{
    public sealed class SapConnectionContainer
    {
        private SapConnection _sapConnection;
        /// <summary>
        /// One lock for the getter, the setter and disposal, so no reader sees the field while
        /// DisposeSapConnection is replacing it.
        /// </summary>
        private readonly object _threadingSyncObject = new object();

        public SapConnectionContainer(ExtendedSapConnectionInfo extendedSapConnectionInfo)
        {
            ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException(nameof(extendedSapConnectionInfo));
        }

        public ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

        public SapConnection SapConnection
        {
            get
            {
                lock (_threadingSyncObject)
                {
                    return _sapConnection;
                }
            }
            set
            {
                lock (_threadingSyncObject)
                {
                    _sapConnection = value;
                }
            }
        }

        public void DisposeSapConnection()
        {
            lock (_threadingSyncObject)
            {
                // Disposes and reassigns under the lock, so another thread cannot fetch the
                // connection between its disposal and the field update.
                _sapConnection = MemoryManagementHelper.DisposeSilent<SapConnection>(_sapConnection);
            }
        }
    }

    public sealed class SapConnectionDataExtractorExecutionProtection
    {
        public SapConnectionDataExtractorExecutionProtection(ILoggerFacade logger, string executionContext, ExtendedSapConnectionInfo extendedSapConnectionInfo)
        {
            Logger = logger ?? throw new ArgumentException(nameof(logger));

            if (string.IsNullOrWhiteSpace(executionContext))
            {
                throw new ArgumentException(nameof(executionContext));
            }
            ExecutionContext = executionContext;

            ExtendedSapConnectionInfo = extendedSapConnectionInfo ?? throw new ArgumentException(nameof(extendedSapConnectionInfo));
        }

        private ILoggerFacade Logger { get; }
        private string ExecutionContext { get; }
        private ExtendedSapConnectionInfo ExtendedSapConnectionInfo { get; }

        /// <summary>
        /// Calls func with a timestamp taken just before it runs and returns its result. Exceptions
        /// are not rethrown. Each is logged, with the execution context as prefix, to both the
        /// snapshots-and-errors log and the given logger. It is then returned as a SapExportResult
        /// whose data fields are null and whose last argument carries the error text.
        /// InvalidOperationException, ERPException and SapException each get their own handling
        /// before the general Exception clause.
        /// </summary>
        public SapExportResult Execute(Func<DateTime, SapExportResult> func)
        {
            DateTime timestamp = DateTime.Now;

            try
            {
                return func(timestamp);
            }
            catch (InvalidOperationException ex)
            {
                var message = ExecutionContext + "#InvalidOperationException: " + ex.Message;

                LoggingFactory.Instance[ELogger.SnapshotsAndErrors].Error(message, ex);

                Logger.Error(message, ex);

                // The message is passed for both text arguments since an InvalidOperationException
                // has no separate ABAP text; a recoverable match yields RecoverableException,
                // otherwise Exception.
                if (new SapExceptionEvaluation(ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionName).IsRecoverableByMessage(ex.Message, ex.Message))
                {
                    return new SapExportResult(ESapExportResultFailureReason.RecoverableException, null, null, null, ex.Message);
                }

                return new SapExportResult(ESapExportResultFailureReason.Exception, null, null, null, ex.Message);
            }
            catch (ERPException ex)
            {
                // For ERP errors the ABAP exception text, not Message, is what gets logged and
                // returned, while recoverability is judged from both.
                var message = ExecutionContext + "#ERPException: " + ex.ABAPException;

                LoggingFactory.Instance[ELogger.SnapshotsAndErrors].Error(message, ex);

                Logger.Error(message, ex);

                if (new SapExceptionEvaluation(ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionName).IsRecoverableByMessage(ex.Message, ex.ABAPException))
                {
                    return new SapExportResult(ESapExportResultFailureReason.RecoverableException, null, null, null, ex.ABAPException);
                }

                return new SapExportResult(ESapExportResultFailureReason.ErpException, null, null, null, ex.ABAPException);
            }
            catch (SapException ex)
            {
                var message = ExecutionContext + "#SapException: " + ex.Message;

                LoggingFactory.Instance[ELogger.SnapshotsAndErrors].Error(message, ex);

                Logger.Error(message, ex);

                // A SapException that is not recoverable is reported with the ErpException reason,
                // the same as an unrecoverable ERPException.
                if (new SapExceptionEvaluation(ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionName).IsRecoverable(ex))
                {
                    return new SapExportResult(ESapExportResultFailureReason.RecoverableException, null, null, null, ex.Message);
                }
                
                return new SapExportResult(ESapExportResultFailureReason.ErpException, null, null, null, ex.Message);
            }
            catch (Exception ex)
            {
                var message = ExecutionContext + "#Exception: " + ex.Message;

                LoggingFactory.Instance[ELogger.SnapshotsAndErrors].Error(message, ex);

                Logger.Error(message, ex);

                // Any other exception type is never treated as recoverable.
                return new SapExportResult(ESapExportResultFailureReason.Exception, null, null, null, ex.Message);
            }
        }
    }

    public sealed class SapConnectionDataExtractor
    {
        public SapConnectionDataExtractor(ISapTableSnapshot sapTable, ReadTableExportSettings exportSettings)
        {
            SapTable = sapTable ?? throw new ArgumentException(nameof(sapTable));

            ExportSettings = exportSettings ?? throw new ArgumentException(nameof(exportSettings));
        }

        private ISapTableSnapshot SapTable { get; }
        private ReadTableExportSettings ExportSettings { get; }
        /// <summary>
        /// Set by CreateReadTableRfcFunction and read by ExtractData, so those two must run in that
        /// order on the same instance; concurrent ExtractTableData calls on one extractor would
        /// share it.
        /// </summary>
        private RFCFunction ReadTableRfcFunction { get; set; }

        /// <summary>
        /// The first stage whose FailureReason is not None is returned as is, and the data is read
        /// only when the ping and function creation both succeed. A fully successful run returns
        /// the result of the data read, not the earlier stage results.
        /// </summary>
        public SapExportResult ExtractTableData(SapConnection sapConnection, QueryManager queryManager)
        {
            SapExportResult sapExportResult;

            sapExportResult = IsConnectionValid(sapConnection);
            if (sapExportResult.FailureReason != ESapExportResultFailureReason.None)
            {
                return sapExportResult;
            }

            sapExportResult = CreateReadTableRfcFunction(sapConnection, queryManager);
            if (sapExportResult.FailureReason != ESapExportResultFailureReason.None)
            {
                return sapExportResult;
            }

            return ExtractData(sapConnection);
        }

        private SapExportResult IsConnectionValid(SapConnection sapConnection)
        {
            // A null connection throws here, outside the protected wrapper, so it surfaces as an
            // exception instead of a failure result. Because this stage runs first, it also covers
            // the later stages, which use sapConnection without checking.
            if (sapConnection == null)
            {
                throw new ArgumentException(nameof(sapConnection));
            }

            var sapConnectionInstanceProtection = new SapConnectionDataExtractorExecutionProtection(LoggingFactory.Instance[ELogger.ConnectionLogging], "SapConnectionDataExtractor#IsConnectionValid", sapConnection.ExtendedSapConnectionInfo);

            return sapConnectionInstanceProtection.Execute(_ =>
                                       {
                                           sapConnection.Ping();
                                           DateTime timestampEnd = DateTime.Now;

                                           // The parameter _ is the start timestamp from Execute;
                                           // the result carries it together with the end time
                                           // taken after the ping.
                                           return new SapExportResult(ESapExportResultFailureReason.None, _, timestampEnd, null, null);
                                       });
        }

        private SapExportResult CreateReadTableRfcFunction(SapConnection sapConnection, QueryManager queryManager)
        {
            // Cleared first so a failed creation never leaves a function from an earlier call for
            // ExtractData to run.
            ReadTableRfcFunction = null;

            var sapConnectionInstanceProtection = new SapConnectionDataExtractorExecutionProtection(LoggingFactory.Instance[ELogger.ConnectionLogging], "SapConnectionDataExtractor#CreateReadTableRfcFunction", sapConnection.ExtendedSapConnectionInfo);

            return sapConnectionInstanceProtection.Execute(_ =>
                                       {
                                           var command = CreateReadTableDataFunctionCommandFactory.Create(sapConnection.ExtendedSapConnectionInfo, sapConnection.R3Connection, SapTable.AsSapBasicTable(), ExportSettings, queryManager);
                                           ReadTableRfcFunction = command.Create(sapConnection.ExtendedSapConnectionInfo.SapConnectionInfo.RfcFunctionName);
                                           DateTime timestampEnd = DateTime.Now;

                                           return new SapExportResult(ESapExportResultFailureReason.None, _, timestampEnd, null, null);
                                       });
        }

        private SapExportResult ExtractData(SapConnection sapConnection)
        {
            var sapConnectionInstanceProtection = new SapConnectionDataExtractorExecutionProtection(LoggingFactory.Instance[ELogger.ConnectionLogging], "SapConnectionDataExtractor#ExtractData", sapConnection.ExtendedSapConnectionInfo);

            // Executes the stored function; the command from ReadTableDataCommandFactory produces
            // the final SapExportResult, and any exception it throws becomes a failure result.
            return sapConnectionInstanceProtection.Execute(_ => ReadTableDataCommandFactory.Create(sapConnection.ExtendedSapConnectionInfo, ReadTableRfcFunction).ExtractData());
        }

        /// <summary>
        /// Runs a full extraction with a fresh QueryManager and turns the result into pass or
        /// throw. Success with zero records throws, an ErpException reason becomes a SapException,
        /// and any other failure, including RecoverableException, becomes a plain Exception with
        /// the stored message. Every exception, including one from ExtractTableData itself, is
        /// logged to the snapshots-and-errors log and rethrown.
        /// </summary>
        public void StartTestDownloadTest(SapConnection sapConnection)
        {
            try
            {
                SapExportResult sapExportResult = ExtractTableData(sapConnection, new QueryManager());

                if (sapExportResult.FailureReason == ESapExportResultFailureReason.None)
                {
                    if (sapExportResult.Records.Length == 0)
                    {
                        throw new Exception("no data was extracted");
                    }
                }
                else
                {
                    if (sapExportResult.FailureReason == ESapExportResultFailureReason.ErpException)
                    {
                        // The reason name, here ErpException, is formatted as the first
                        // SapException argument, with the captured error text as the second.
                        throw new SapException(string.Format("{0}", sapExportResult.FailureReason), sapExportResult.ExceptionMessage);
                    }

                    throw new Exception(sapExportResult.ExceptionMessage);
                }
            }
            catch (Exception ex)
            {
                LoggingFactory.Instance[ELogger.SnapshotsAndErrors].Error("SapConnection#StartTestDownloadTest#Exception: " + ex.Message, ex);

                throw;
            }
        }
    }
}
