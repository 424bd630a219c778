/*
 * Writes a readable dump of an RFC function's name, import and export parameters and table rows to
 * the info log. Dump clears the shared StringBuilder, lets DoDump and the two collection writers
 * append to it, and sends the whole text as one Info entry. Nothing is built when info logging is
 * off.
 */
using fentaVel.CommonServer.Logging;
using ERPConnect;
using System.Text;

namespace fentaVel.SapConnection.Helper
{
    public sealed class RfcFunctionDumper
    {
        #region LoggingBuffer

        /// <summary>
        /// The buffer is reused across calls and cleared at the start of each Dump, so one instance
        /// can dump repeatedly without earlier text carrying over.
        /// </summary>
        private StringBuilder LoggingBuffer { get; } = new StringBuilder();

        #endregion

        /// <summary>
        /// The logger is required, while a null function is accepted and reported in the dump text
        /// instead.
        /// </summary>
        public RfcFunctionDumper(ILoggerFacade logger, RFCFunction rfcFunction)
        {
            Logger = logger ?? throw new System.ArgumentException(nameof(logger));

            RfcFunction = rfcFunction;
        }

        #region Logger

        private ILoggerFacade Logger { get; }

        #endregion

        #region RfcFunction

        private RFCFunction RfcFunction { get; }

        #endregion

        #region Dump

        public void Dump()
        {
            if (!Logger.IsInfoEnabled)
            {
                return;
            }

            LoggingBuffer.Clear();
            // The leading empty line makes the dump start on its own line within the log entry.
            LoggingBuffer.AppendLine();
            if (RfcFunction == null)
            {
                LoggingBuffer.AppendLine("rfc function is null");
            }
            else
            {
                DoDump();
            }
            Logger.Info(LoggingBuffer.ToString());
        }

        private void DoDump()
        {
            LoggingBuffer.AppendLine($"Name={RfcFunction.Name}");
            LogRfcParameterCollection("Imports", RfcFunction.Imports);
            LogRfcParameterCollection("Exports", RfcFunction.Exports);
            LogRfcTableCollection("Tables", RfcFunction.Tables);
        }

        #endregion

        #region LogRfcParameterCollection

        /// <summary>
        /// Null and empty collections both produce the same "no parameters" line; otherwise each
        /// parameter appears as a tab-indented Name='value' line.
        /// </summary>
        private void LogRfcParameterCollection(string name, RFCParameterCollection parameterCollection)
        {
            LoggingBuffer.AppendLine($"{name}:");
            if (parameterCollection == null)
            {
                LoggingBuffer.AppendLine("\tno parameters");
                return;
            }

            if (parameterCollection.Count == 0)
            {
                LoggingBuffer.AppendLine("\tno parameters");
                return;
            }
            foreach (RFCParameter item in parameterCollection)
            {
                LoggingBuffer
                    .AppendLine($"\t{item.Name}='{item.ParamValue}'");
            }
        }

        #endregion

        #region LogRfcTableCollection

        private void LogRfcTableCollection(string name, RFCTableCollection tableCollection)
        {
            LoggingBuffer.AppendLine($"{name}:");
            if (tableCollection == null)
            {
                LoggingBuffer.AppendLine("\tno tables");
                return;
            }

            // Table names are written without indent and are followed by tab-indented rows. Only
            // the first column of each row is shown, so a table T with rows whose first columns
            // are A and B prints T, then 'A' and 'B'.
            foreach (RFCTable item in tableCollection)
            {
                LoggingBuffer.AppendLine(item.Name);
                if (item.RowCount == 0)
                {
                    LoggingBuffer.AppendLine("\tno rows");
                }
                else
                {
                    foreach (RFCStructure row in item.Rows)
                    {
                        LoggingBuffer.AppendLine($"\t'{row[0]}'");
                    }
                }
            }
        }

        #endregion
    }
}
