/*
 * Compile-time endpoint defaults: no connection security, localhost, and adjacent API and
 * messaging ports. Const values are copied into callers, so consumers need rebuilding after a
 * change.
 */
namespace fentaVel.Common.Models.Endpoint.DefaultValues
{
    public static class ServiceEndpointDefaultValues
    {
        public const EServiceConnectionSecurity ConnectionSecurity = EServiceConnectionSecurity.None;
        public const string Host = "localhost";
        public const int ApiPort = 1588;
        public const int MessagingPort = 1589;
        public const bool DisableRevocationListCheck = false;
        /// <summary>
        /// 512 * 1024 evaluates to 524,288 when compiled.
        /// </summary>
        public const int MaxBufferPoolSize = 512 * 1024;
    }
}
