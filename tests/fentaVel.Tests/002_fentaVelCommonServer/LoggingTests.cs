/*
 * Writes an info line and an error line through the standard logger, then reads Standard.log in
 * the log directory to check the line format and that the exception message follows on the next
 * line.
 */
using System;
using System.IO;
using System.Linq;
using fentaVel.CommonServer.Logging;
using Xunit;

namespace fentaVel.Tests.CommonServer
{
    public sealed class LoggingTests
    {
        [Fact]
        public void Logger_AppendsFormattedLinesToItsFileInTheLogDirectory()
        {
            // A fresh GUID tells this run's lines apart from anything already in the shared log
            // file.
            var marker = Guid.NewGuid().ToString();
            var logger = LoggingFactory.Instance[ELogger.Standard];

            logger.Info("started " + marker);
            logger.Error("failed " + marker, new InvalidOperationException("boom"));

            var lines = File.ReadAllLines(Path.Combine(LoggingFactory.Instance.LogDirectory.FullName, "Standard.log"));
            var info = lines.Single(l => l.EndsWith("started " + marker, StringComparison.Ordinal));
            Assert.Matches(@"^\[\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d\] - INFO \(Thread ID: \d+\) - Message: started ", info);

            var error = Array.FindIndex(lines, l => l.EndsWith("failed " + marker, StringComparison.Ordinal));
            Assert.Contains(" - ERROR (Thread ID: ", lines[error]);
            Assert.Equal("Exception Message: boom", lines[error + 1]);
        }
    }
}
