/*
 * Replaces the export settings held in a shared ExportInformationData object. Process first checks
 * that the new connection, table and read settings are all present, then disposes any
 * SapConnection still held, and only then stores the three new values. A missing value returns its
 * failure reason before anything is touched, so an invalid request leaves the old connection and
 * settings in place. Unexpected exceptions are logged and rethrown rather than turned into
 * results.
 */
namespace fentaVel.SapConnection.Api
{
    using System;

    using prilaTor.Helper;
    using fentaVel.Common.Models.SapData;
    using fentaVel.CommonServer.Logging;

    public sealed class SetExportInformationProcessor
    {
        private static ILoggerFacade Logger { get; } = LoggingFactory.Instance.GetLogger(typeof(SetExportInformationProcessor));

        public SetExportInformationProcessor(ExportInformationData exportInformationData)
        {
            if (exportInformationData == null)
            {
                throw new ArgumentException(nameof(exportInformationData));
            }

            // The object is kept by reference and changed in place, so whoever passed it in sees
            // the new values.
            this.ExportInformationData = exportInformationData;
        }

        private ExportInformationData ExportInformationData { get; }

        public SetExportInformationResult Process(SetExportInformationParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentException(nameof(parameters));
            }

            try
            {
                // Each step returns a failure reason, and Process stops at the first one that is
                // not None.
                var exportDataCommand = this.ValidateParameters(parameters);
                if (exportDataCommand != ESetExportInformationFailureReason.None)
                {
                    return new SetExportInformationResult(exportDataCommand);
                }

                exportDataCommand = this.CloseCurrentSapConnection();
                if (exportDataCommand != ESetExportInformationFailureReason.None)
                {
                    return new SetExportInformationResult(exportDataCommand);
                }

                exportDataCommand = this.SetExportInformationParameters(parameters);
                return new SetExportInformationResult(exportDataCommand);
            }
            catch (Exception exception)
            {
                Logger.Error($"{nameof(SetExportInformationProcessor)}#{nameof(this.Process)}: {exception.Message}", exception);
                throw;
            }
        }

        private ESetExportInformationFailureReason ValidateParameters(SetExportInformationParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentException(nameof(parameters));
            }

            // The checks run in this order and the first missing value decides the reason. For
            // example, a null Connection together with a null SapTable gives Connection.
            if (parameters.Connection == null)
            {
                return ESetExportInformationFailureReason.Connection;
            }

            if (parameters.SapTable == null)
            {
                return ESetExportInformationFailureReason.SapTable;
            }

            if (parameters.ReadTableExportSettings == null)
            {
                return ESetExportInformationFailureReason.ReadTableExportSettings;
            }

            return ESetExportInformationFailureReason.None;
        }

        private ESetExportInformationFailureReason CloseCurrentSapConnection()
        {
            // There is nothing to close when no connection is held.
            if (this.ExportInformationData.SapConnection == null)
            {
                return ESetExportInformationFailureReason.None;
            }

            // The field is reassigned from the return value of DisposeSilent rather than cleared
            // directly.
            this.ExportInformationData.SapConnection = MemoryManagementHelper.DisposeSilent<SapConnection>(this.ExportInformationData.SapConnection);
            return ESetExportInformationFailureReason.None;
        }

        private ESetExportInformationFailureReason SetExportInformationParameters(SetExportInformationParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentException(nameof(parameters));
            }

            // All three values are stored together after the old connection is closed, so they
            // always come from the same request.
            this.ExportInformationData.Connection = parameters.Connection;
            this.ExportInformationData.SapTable = parameters.SapTable;
            this.ExportInformationData.ReadTableExportSettings = parameters.ReadTableExportSettings;
            return ESetExportInformationFailureReason.None;
        }
    }
}
