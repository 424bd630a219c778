/*
 * Specific errors behind a broken schedule, exchanged by name and numbered from DeletedUser at 0
 * to MsSapSqlMappingDeleted at 10. Because DeletedUser is 0, an unset field reads as DeletedUser.
 * Inserting a member anywhere but the end shifts the numbers of all later members, which changes
 * integer casts and stored numbers but not the XML names.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Scheduling
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Entities.Scheduling.EScheduleStateBrokenTypeError"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EScheduleStateBrokenTypeErrorDto
    {
        [EnumMember]
        DeletedUser,

        [EnumMember]
        SapCredentialsDeleted,

        [EnumMember]
        SapCredentialsInvalid,

        [EnumMember]
        SapConnectionDeleted,

        [EnumMember]
        CurrentConfigurationHasNoDownloadRequests,

        [EnumMember]
        DownloadJobCreationFailed,

        [EnumMember]
        UserHasNoAccessToSapSystem,

        [EnumMember]
        DownloadDirectoryIsDeleted,

        [EnumMember]
        UserNotAssignedToDownloadDirectory,

        [EnumMember]
        UserNoRole,

        [EnumMember]
        MsSapSqlMappingDeleted,
    }
}
