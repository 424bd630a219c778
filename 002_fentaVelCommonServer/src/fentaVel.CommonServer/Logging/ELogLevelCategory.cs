/*
 * Severity levels for log entries, declared from Debug up to Fatal.
 */
using System.Diagnostics.CodeAnalysis;

namespace fentaVel.CommonServer.Logging
{
    public enum ELogLevelCategory
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
