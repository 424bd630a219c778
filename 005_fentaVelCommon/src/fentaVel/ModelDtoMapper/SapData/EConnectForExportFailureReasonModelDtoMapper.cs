/*
 * Translates the connect-for-export failure reason between its model enum and its DTO enum. Each
 * switch matches members by name, not by numeric value, so the two enums can be numbered
 * differently and the mapping still holds. Both directions throw on any value that has no case.
 */
using System;
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class EConnectForExportFailureReasonModelDtoMapper
    {
        #region Public

        /// <summary>
        /// Each of the five model members maps to the DTO member with the same name. A value
        /// outside them, such as an integer cast to the enum, reaches the default branch.
        /// </summary>
        public static EConnectForExportFailureReasonDto ToDto(EConnectForExportFailureReason model)
        {
            switch (model)
            {
                case EConnectForExportFailureReason.None:
                    return EConnectForExportFailureReasonDto.None;
                case EConnectForExportFailureReason.NoExportInformation:
                    return EConnectForExportFailureReasonDto.NoExportInformation;
                case EConnectForExportFailureReason.RecoverableException:
                    return EConnectForExportFailureReasonDto.RecoverableException;
                case EConnectForExportFailureReason.ErpException:
                    return EConnectForExportFailureReasonDto.ErpException;
                case EConnectForExportFailureReason.Exception:
                    return EConnectForExportFailureReasonDto.Exception;
                default:
                    // The exception carries the parameter name and the offending value. A member
                    // added to the model enum without a case here fails at run time, not at
                    // compile time.
                    throw new ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }

        /// <summary>
        /// This is the inverse of ToDto, so a round trip returns the starting member for each of
        /// the five named values.
        /// </summary>
        public static EConnectForExportFailureReason ToModel(EConnectForExportFailureReasonDto dto)
        {
            switch (dto)
            {
                case EConnectForExportFailureReasonDto.None:
                    return EConnectForExportFailureReason.None;
                case EConnectForExportFailureReasonDto.NoExportInformation:
                    return EConnectForExportFailureReason.NoExportInformation;
                case EConnectForExportFailureReasonDto.RecoverableException:
                    return EConnectForExportFailureReason.RecoverableException;
                case EConnectForExportFailureReasonDto.ErpException:
                    return EConnectForExportFailureReason.ErpException;
                case EConnectForExportFailureReasonDto.Exception:
                    return EConnectForExportFailureReason.Exception;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }

        #endregion
    }
}
