/*
 * Fallback server and port strings for an AX API connection.
 */
namespace fentaVel.Common.Models.Datasinks.Ax.DefaultValues
{
    public static class AxApiConnectionDefaultValues
    {
        public const string Server = "localhost";
        public const string Port = "443";
    }
}
