/*
 * Default table name for the TestDownloadTablename property of a credential.
 */
namespace fentaVel.Common.Models.SapConnection.DefaultValues
{
    public static class CredentialsDefaultValues
    {
        public const string TestDownloadTableName = "T000";
    }
}
