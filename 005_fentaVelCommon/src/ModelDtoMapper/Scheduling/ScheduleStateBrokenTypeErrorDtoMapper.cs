/*
 * Translates the reasons a schedule is broken between the model enum EScheduleStateBrokenTypeError
 * and the DTO enum EScheduleStateBrokenTypeErrorDto. The mapping goes member by member by name, so
 * the numeric values behind the two enums play no part in it. Both directions list the same eleven
 * members, and any other value throws ArgumentOutOfRangeException, including a number cast into
 * the enum. A member added to one enum needs a case in both switches here; otherwise the first
 * conversion of a schedule carrying it fails at runtime.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Scheduling;
using fentaVel.Common.Models.Scheduling;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Scheduling
{
    public static class EScheduleStateBrokenTypeErrorModelDtoMapper
    {
        #region List
        #endregion

        #region Single
        public static EScheduleStateBrokenTypeErrorDto ToDto(EScheduleStateBrokenTypeError model)
        {
            // Each case returns the DTO member with the same name, for example
            // SapCredentialsInvalid becomes
            // EScheduleStateBrokenTypeErrorDto.SapCredentialsInvalid. The order of the cases has
            // no effect.
            switch (model)
            {
                case EScheduleStateBrokenTypeError.DeletedUser:
                    return EScheduleStateBrokenTypeErrorDto.DeletedUser;
                case EScheduleStateBrokenTypeError.SapCredentialsDeleted:
                    return EScheduleStateBrokenTypeErrorDto.SapCredentialsDeleted;
                case EScheduleStateBrokenTypeError.SapCredentialsInvalid:
                    return EScheduleStateBrokenTypeErrorDto.SapCredentialsInvalid;
                case EScheduleStateBrokenTypeError.SapConnectionDeleted:
                    return EScheduleStateBrokenTypeErrorDto.SapConnectionDeleted;
                // The mapping covers reasons about the schedule's own configuration and job
                // creation as well as user, credential, connection and directory problems.
                case EScheduleStateBrokenTypeError.CurrentConfigurationHasNoDownloadRequests:
                    return EScheduleStateBrokenTypeErrorDto.CurrentConfigurationHasNoDownloadRequests;
                case EScheduleStateBrokenTypeError.DownloadJobCreationFailed:
                    return EScheduleStateBrokenTypeErrorDto.DownloadJobCreationFailed;
                case EScheduleStateBrokenTypeError.UserHasNoAccessToSapSystem:
                    return EScheduleStateBrokenTypeErrorDto.UserHasNoAccessToSapSystem;
                case EScheduleStateBrokenTypeError.DownloadDirectoryIsDeleted:
                    return EScheduleStateBrokenTypeErrorDto.DownloadDirectoryIsDeleted;
                case EScheduleStateBrokenTypeError.UserNotAssignedToDownloadDirectory:
                    return EScheduleStateBrokenTypeErrorDto.UserNotAssignedToDownloadDirectory;
                case EScheduleStateBrokenTypeError.UserNoRole:
                    return EScheduleStateBrokenTypeErrorDto.UserNoRole;
                case EScheduleStateBrokenTypeError.MsSapSqlMappingDeleted:
                    return EScheduleStateBrokenTypeErrorDto.MsSapSqlMappingDeleted;
                // Any model value without a case ends up here. The exception is thrown without a
                // parameter name or message, so the offending value does not appear in it.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static EScheduleStateBrokenTypeError ToModel(EScheduleStateBrokenTypeErrorDto dto)
        {
            // This mirrors ToDto, so ToModel(ToDto(x)) gives back x for each of the eleven listed
            // members.
            switch (dto)
            {
                case EScheduleStateBrokenTypeErrorDto.DeletedUser:
                    return EScheduleStateBrokenTypeError.DeletedUser;
                case EScheduleStateBrokenTypeErrorDto.SapCredentialsDeleted:
                    return EScheduleStateBrokenTypeError.SapCredentialsDeleted;
                case EScheduleStateBrokenTypeErrorDto.SapCredentialsInvalid:
                    return EScheduleStateBrokenTypeError.SapCredentialsInvalid;
                case EScheduleStateBrokenTypeErrorDto.SapConnectionDeleted:
                    return EScheduleStateBrokenTypeError.SapConnectionDeleted;
                case EScheduleStateBrokenTypeErrorDto.CurrentConfigurationHasNoDownloadRequests:
                    return EScheduleStateBrokenTypeError.CurrentConfigurationHasNoDownloadRequests;
                case EScheduleStateBrokenTypeErrorDto.DownloadJobCreationFailed:
                    return EScheduleStateBrokenTypeError.DownloadJobCreationFailed;
                case EScheduleStateBrokenTypeErrorDto.UserHasNoAccessToSapSystem:
                    return EScheduleStateBrokenTypeError.UserHasNoAccessToSapSystem;
                case EScheduleStateBrokenTypeErrorDto.DownloadDirectoryIsDeleted:
                    return EScheduleStateBrokenTypeError.DownloadDirectoryIsDeleted;
                case EScheduleStateBrokenTypeErrorDto.UserNotAssignedToDownloadDirectory:
                    return EScheduleStateBrokenTypeError.UserNotAssignedToDownloadDirectory;
                case EScheduleStateBrokenTypeErrorDto.UserNoRole:
                    return EScheduleStateBrokenTypeError.UserNoRole;
                case EScheduleStateBrokenTypeErrorDto.MsSapSqlMappingDeleted:
                    return EScheduleStateBrokenTypeError.MsSapSqlMappingDeleted;
                // Any DTO value without a matching case ends up here, for example an integer
                // outside the defined members that was cast into the DTO enum.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
