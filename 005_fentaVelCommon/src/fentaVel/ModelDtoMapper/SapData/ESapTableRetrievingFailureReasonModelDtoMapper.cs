/*
 * Converts the failure reason for retrieving a table between its model and DTO enums. This set is
 * the largest in the folder: seven members that separate an RFC that is not found, a missing
 * table, append-structure and structure cases, and the two exception kinds. The switches pair
 * members by name, and each rejects values with no case.
 */
using System;
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class ESapTableRetrievingFailureReasonModelDtoMapper
    {
        #region Public

        /// <summary>
        /// A lookup failure is split into RfcNotFound and NotFound, and a structural problem into
        /// AppendStructure and Structure. Each maps only to its same-named DTO member, so the
        /// distinction survives the conversion.
        /// </summary>
        public static ESapTableRetrievingFailureReasonDto ToDto(ESapTableRetrievingFailureReason model)
        {
            switch (model)
            {
                case ESapTableRetrievingFailureReason.None:
                    return ESapTableRetrievingFailureReasonDto.None;
                // RfcNotFound and NotFound are different members. Merging them in either enum
                // would mean editing both switches.
                case ESapTableRetrievingFailureReason.RfcNotFound:
                    return ESapTableRetrievingFailureReasonDto.RfcNotFound;
                case ESapTableRetrievingFailureReason.NotFound:
                    return ESapTableRetrievingFailureReasonDto.NotFound;
                case ESapTableRetrievingFailureReason.AppendStructure:
                    return ESapTableRetrievingFailureReasonDto.AppendStructure;
                case ESapTableRetrievingFailureReason.Structure:
                    return ESapTableRetrievingFailureReasonDto.Structure;
                case ESapTableRetrievingFailureReason.ErpException:
                    return ESapTableRetrievingFailureReasonDto.ErpException;
                case ESapTableRetrievingFailureReason.Exception:
                    return ESapTableRetrievingFailureReasonDto.Exception;
                default:
                    // Any value other than the seven members throws ArgumentOutOfRangeException
                    // with the parameter name and the value.
                    throw new ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }

        /// <summary>
        /// This is the inverse of ToDto. For each of the seven members, ToModel(ToDto(x)) gives
        /// back x.
        /// </summary>
        public static ESapTableRetrievingFailureReason ToModel(ESapTableRetrievingFailureReasonDto dto)
        {
            switch (dto)
            {
                case ESapTableRetrievingFailureReasonDto.None:
                    return ESapTableRetrievingFailureReason.None;
                case ESapTableRetrievingFailureReasonDto.RfcNotFound:
                    return ESapTableRetrievingFailureReason.RfcNotFound;
                case ESapTableRetrievingFailureReasonDto.NotFound:
                    return ESapTableRetrievingFailureReason.NotFound;
                case ESapTableRetrievingFailureReasonDto.AppendStructure:
                    return ESapTableRetrievingFailureReason.AppendStructure;
                case ESapTableRetrievingFailureReasonDto.Structure:
                    return ESapTableRetrievingFailureReason.Structure;
                case ESapTableRetrievingFailureReasonDto.ErpException:
                    return ESapTableRetrievingFailureReason.ErpException;
                case ESapTableRetrievingFailureReasonDto.Exception:
                    return ESapTableRetrievingFailureReason.Exception;
                default:
                    // A DTO value with no matching case, for example an undefined number, is
                    // rejected here instead of being passed on.
                    throw new ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }

        #endregion
    }
}
