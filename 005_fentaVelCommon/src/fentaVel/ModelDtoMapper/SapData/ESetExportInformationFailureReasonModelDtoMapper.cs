/*
 * Converts the failure reason for setting export information between model and DTO enums. Its five
 * members are None, Connection, SapTable, ReadTableExportSettings and Other, so it records which
 * stage failed, with Other for the rest; ErpException and Exception are not among them. Members
 * are matched by name in a switch.
 */
using System;
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class ESetExportInformationFailureReasonModelDtoMapper
    {
        #region Public
        
        /// <summary>
        /// Each stage member maps to its same-named DTO member, for example ReadTableExportSettings
        /// to ReadTableExportSettings. None means there was no failure.
        /// </summary>
        public static ESetExportInformationFailureReasonDto ToDto(ESetExportInformationFailureReason model)
        {
            switch (model)
            {
                case ESetExportInformationFailureReason.None:
                    return ESetExportInformationFailureReasonDto.None;
                case ESetExportInformationFailureReason.Connection:
                    return ESetExportInformationFailureReasonDto.Connection;
                case ESetExportInformationFailureReason.SapTable:
                    return ESetExportInformationFailureReasonDto.SapTable;
                case ESetExportInformationFailureReason.ReadTableExportSettings:
                    return ESetExportInformationFailureReasonDto.ReadTableExportSettings;
                // Other is a member in its own right, not a fallback, so values that are not
                // defined still throw.
                case ESetExportInformationFailureReason.Other:
                    return ESetExportInformationFailureReasonDto.Other;
                default:
                    // The exception carries the parameter name and the unmatched value. A member
                    // added to the model needs a case here and in ToModel.
                    throw new ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }

        /// <summary>
        /// This reverses ToDto case for case, so all five members survive a round trip.
        /// </summary>
        public static ESetExportInformationFailureReason ToModel(ESetExportInformationFailureReasonDto dto)
        {
            switch (dto)
            {
                case ESetExportInformationFailureReasonDto.None:
                    return ESetExportInformationFailureReason.None;
                case ESetExportInformationFailureReasonDto.Connection:
                    return ESetExportInformationFailureReason.Connection;
                case ESetExportInformationFailureReasonDto.SapTable:
                    return ESetExportInformationFailureReason.SapTable;
                case ESetExportInformationFailureReasonDto.ReadTableExportSettings:
                    return ESetExportInformationFailureReason.ReadTableExportSettings;
                case ESetExportInformationFailureReasonDto.Other:
                    return ESetExportInformationFailureReason.Other;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }

        #endregion
    }
}
