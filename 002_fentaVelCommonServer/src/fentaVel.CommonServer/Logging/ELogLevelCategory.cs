using System.Diagnostics.CodeAnalysis;

namespace fentaVel.CommonServer.Logging
{
    [ExcludeFromCodeCoverage]
    public enum ELogLevelCategory
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
