/*
 * Const defaults for a download request's privacy protection properties. Consuming code inlines
 * them at build time.
 */
namespace fentaVel.Common.Models.DownloadRequest.DefaultValues
{
    public static class DownloadRequestDefaultValues
    {
        public const int PrivacyProtectionLevel = 0;
        public const string PrivacyProtectionPassword = "";
    }
}
