/*
 * Error codes a broken-state record can carry, covering deleted users, credentials, connections,
 * directories and mappings, missing access or roles, and job creation failure.
 */
namespace fentaVel.Common.Models.Scheduling
{
    public enum EScheduleStateBrokenTypeError
    {
        DeletedUser,
        SapCredentialsDeleted,
        SapCredentialsInvalid,
        SapConnectionDeleted,
        CurrentConfigurationHasNoDownloadRequests,
        DownloadJobCreationFailed,
        UserHasNoAccessToSapSystem,
        DownloadDirectoryIsDeleted,
        UserNotAssignedToDownloadDirectory,
        UserNoRole,
        MsSapSqlMappingDeleted
    }
}
