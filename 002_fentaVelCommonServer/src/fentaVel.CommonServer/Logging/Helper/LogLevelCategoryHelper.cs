using System.Diagnostics.CodeAnalysis;

namespace fentaVel.CommonServer.Logging.Helper
{
    [ExcludeFromCodeCoverage]
    public static class LogLevelCategoryHelper
    {
        // the level as written in a log line, e.g. "INFO"
        public static string AsString(ELogLevelCategory category)
        {
            return category.ToString().ToUpperInvariant();
        }
    }
}
