/*
 * Hands out one shared FileLoggerFacade per name. All of them write at Debug level into a log
 * directory that is chosen once, when the singleton Instance is created. Loggers are cached by
 * name with ordinal comparison. Repeated requests for the same name therefore return the same
 * object, whether the name comes from an ELogger member, a type's short name or a plain string.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;

using fentaVel.CommonServer.Config;
using fentaVel.CommonServer.Logging.Impls;

namespace fentaVel.CommonServer.Logging
{
    /// <summary>Hands out the loggers; each logger writes the file "{name}.log" in <see cref="LogDirectory"/>.</summary>
    public sealed class LoggingFactory
    {
        private readonly ConcurrentDictionary<string, ILoggerFacade> _loggers = new ConcurrentDictionary<string, ILoggerFacade>(StringComparer.Ordinal);

        private LoggingFactory(DirectoryInfo logDirectory)
        {
            LogDirectory = logDirectory;
        }

        /// <summary>
        /// Resolved once, during type initialization. An exception thrown from ResolveLogDirectory
        /// would therefore surface as a type initialization error on first use.
        /// </summary>
        public static LoggingFactory Instance { get; } = new LoggingFactory(ResolveLogDirectory());

        // the logFolder of the core config (fentaVel.Core.dll.config beside the entry assembly), else "logs" beside the entry assembly
        public DirectoryInfo LogDirectory { get; }

        public ILoggerFacade this[ELogger logger] => GetLogger(logger.ToString());

        public ILoggerFacade GetLogger(Type type)
        {
            if (type == null) throw new ArgumentException(nameof(type));

            // Uses the short type name without its namespace, so types of the same name from
            // different namespaces share one logger and one file.
            return GetLogger(type.Name);
        }

        public ILoggerFacade GetLogger(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException(nameof(name));

            // GetOrAdd may run the factory twice under a race, but only one logger is kept for
            // each name. Example: the name "Server" maps to Server.log in LogDirectory.
            return _loggers.GetOrAdd(name, n => new FileLoggerFacade(new FileInfo(Path.Combine(LogDirectory.FullName, n + ".log")), ELogLevelCategory.Debug));
        }

        private static DirectoryInfo ResolveLogDirectory()
        {
            string entryLocation = Assembly.GetEntryAssembly()?.Location;

            // The config directories are used only when the entry assembly has a file location and
            // the core config file exists.
            if (!string.IsNullOrEmpty(entryLocation) && ConfigResolver.ResolveCoreConfig().Exists)
            {
                return ConfigResolver.ResolveDirectories().LogsDirectory;
            }

            // AppContext.BaseDirectory covers hosts with no entry assembly or one without a file
            // location.
            string baseDirectory = string.IsNullOrEmpty(entryLocation) ? AppContext.BaseDirectory : Path.GetDirectoryName(entryLocation);
            return new DirectoryInfo(Path.Combine(baseDirectory, "logs"));
        }
    }
}
