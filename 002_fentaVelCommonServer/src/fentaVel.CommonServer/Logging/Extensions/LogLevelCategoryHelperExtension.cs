/*
 * Lets a level be written as category.AsString() by forwarding the call to
 * LogLevelCategoryHelper.AsString, which produces the text.
 */
using System.Diagnostics.CodeAnalysis;

using fentaVel.CommonServer.Logging.Helper;

namespace fentaVel.CommonServer.Logging.Extensions
{
    [ExcludeFromCodeCoverage]
    public static class LogLevelCategoryHelperExtension
    {
        public static string AsString(this ELogLevelCategory category)
        {
            return LogLevelCategoryHelper.AsString(category);
        }
    }
}
