/*
 * Appends formatted log lines to one file and drops messages below the minimum level. Every level
 * method goes through Write. Write filters with IsEnabled and formats the line outside any lock.
 * Then, under a lock shared by all instances for the same full path, it creates the folder and
 * opens, appends to and closes the file for that single line. No handle is kept between messages,
 * so Dispose has nothing to release.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

using fentaVel.CommonServer.Logging.Helper;

namespace fentaVel.CommonServer.Logging.Impls
{
    /// <summary>An <see cref="ILoggerFacade"/> that appends each message as a line to one log file.</summary>
    public sealed class FileLoggerFacade : ILoggerFacade
    {
        // one lock per file, so that loggers of one process sharing a file do not interleave
        private static readonly ConcurrentDictionary<string, object> FileLocks = new ConcurrentDictionary<string, object>(StringComparer.Ordinal);

        public FileLoggerFacade(FileInfo logFile, ELogLevelCategory minimumLevel)
        {
            // A null file is rejected at construction, so Write can rely on LogFile.
            if (logFile == null) throw new ArgumentException(nameof(logFile));

            LogFile = logFile;
            MinimumLevel = minimumLevel;
        }

        private FileInfo LogFile { get; }

        private ELogLevelCategory MinimumLevel { get; }

        /// <summary>
        /// Callers can check this before building an expensive message.
        /// </summary>
        public bool IsInfoEnabled => IsEnabled(ELogLevelCategory.Info);

        public bool IsWarnEnabled => IsEnabled(ELogLevelCategory.Warn);

        #region Logging functions
        public void Error(object obj) => Write(ELogLevelCategory.Error, obj, null);
        public void Error(object obj, Exception exception) => Write(ELogLevelCategory.Error, obj, exception);

        public void Fatal(object obj) => Write(ELogLevelCategory.Fatal, obj, null);
        public void Fatal(object obj, Exception exception) => Write(ELogLevelCategory.Fatal, obj, exception);

        public void Info(object obj) => Write(ELogLevelCategory.Info, obj, null);
        public void Info(object obj, Exception exception) => Write(ELogLevelCategory.Info, obj, exception);

        public void Warn(object obj) => Write(ELogLevelCategory.Warn, obj, null);
        public void Warn(object obj, Exception exception) => Write(ELogLevelCategory.Warn, obj, exception);

        public void Debug(object obj) => Write(ELogLevelCategory.Debug, obj, null);
        public void Debug(object obj, Exception exception) => Write(ELogLevelCategory.Debug, obj, exception);
        #endregion

        private bool IsEnabled(ELogLevelCategory category)
        {
            // Compares the enum's underlying numbers, so the filter follows the declaration order
            // of ELogLevelCategory: a level passes when its number is at least the number of
            // MinimumLevel.
            return category >= MinimumLevel;
        }

        private void Write(ELogLevelCategory category, object message, Exception exception)
        {
            if (!IsEnabled(category))
            {
                return;
            }

            // Formatting happens before the lock is taken, so only the file access is serialized.
            string line = LogMessageFormattingHelper.FormatMessage(category, message, exception);

            // The key is the full path compared ordinally. Two FileInfo objects for the same path
            // therefore share a lock, while paths that differ only in letter case get separate
            // locks. The lock covers threads of this process only; the share flags below handle
            // other processes.
            lock (FileLocks.GetOrAdd(LogFile.FullName, _ => new object()))
            {
                // Runs on every write, so a log folder deleted while the program runs is created
                // again; the call does nothing when the folder exists.
                Directory.CreateDirectory(LogFile.DirectoryName);

                // opened per message and shared, so that other processes (wrapper, server) can write the same file
                using (var stream = new FileStream(LogFile.FullName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    // The encoder is created without a byte-order mark, so none is written, not
                    // even into a new file.
                    writer.WriteLine(line);
                }
            }
        }

        public void Dispose()
        {
            // nothing held open: the file is opened per message
        }
    }
}
