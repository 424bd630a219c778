/*
 * Builds one log entry of the form [dd.MM.yyyy HH:mm:ss] - level text (Thread ID: n) - Message:
 * text, using local time and the calling thread's managed id. When an exception is given, its
 * message and stack trace follow on new lines separated by CRLF.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Threading;

using fentaVel.CommonServer.Logging.Extensions;

namespace fentaVel.CommonServer.Logging.Helper
{
    [ExcludeFromCodeCoverage]
    public static class LogMessageFormattingHelper
    {
        public static string FormatMessage(ELogLevelCategory category, object message, Exception exception)
        {
            var builder = new StringBuilder();
            builder.Append('[').Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")).Append(']');
            builder.Append(" - ").Append(category.AsString());
            builder.Append(" (Thread ID: ").Append(Thread.CurrentThread.ManagedThreadId).Append(')');
            // A null message appends nothing, which leaves the label with no text after it.
            builder.Append(" - Message: ").Append(message);

            if (exception != null)
            {
                builder.Append("\r\n").Append("Exception Message: ").Append(exception.Message);
                builder.Append("\r\n").Append(exception.StackTrace);
            }

            return builder.ToString();
        }
    }
}
