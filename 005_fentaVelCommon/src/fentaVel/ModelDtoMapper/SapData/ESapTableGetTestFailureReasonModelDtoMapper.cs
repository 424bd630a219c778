/*
 * Converts the failure reason of the table get test between model and DTO enums. It has the same
 * four members as the download-test reasons, but the enum types differ, so the mapping is kept
 * here apart from them. Each switch pairs members by name, and any other value throws.
 */
using System;
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class ESapTableGetTestFailureReasonModelDtoMapper
    {
        #region Public

        /// <summary>
        /// For example, TableNotFound maps to the DTO's TableNotFound whatever its underlying
        /// integer is.
        /// </summary>
        public static ESapTableGetTestFailureReasonDto ToDto(ESapTableGetTestFailureReason model)
        {
            switch (model)
            {
                case ESapTableGetTestFailureReason.None:
                    return ESapTableGetTestFailureReasonDto.None;
                case ESapTableGetTestFailureReason.TableNotFound:
                    return ESapTableGetTestFailureReasonDto.TableNotFound;
                case ESapTableGetTestFailureReason.ErpException:
                    return ESapTableGetTestFailureReasonDto.ErpException;
                case ESapTableGetTestFailureReason.Exception:
                    return ESapTableGetTestFailureReasonDto.Exception;
                default:
                    // The exception carries the parameter name and the unmatched value.
                    throw new ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }

        /// <summary>
        /// This mirrors ToDto exactly, and a round trip keeps each of the four members.
        /// </summary>
        public static ESapTableGetTestFailureReason ToModel(ESapTableGetTestFailureReasonDto dto)
        {
            switch (dto)
            {
                case ESapTableGetTestFailureReasonDto.None:
                    return ESapTableGetTestFailureReason.None;
                case ESapTableGetTestFailureReasonDto.TableNotFound:
                    return ESapTableGetTestFailureReason.TableNotFound;
                case ESapTableGetTestFailureReasonDto.ErpException:
                    return ESapTableGetTestFailureReason.ErpException;
                case ESapTableGetTestFailureReasonDto.Exception:
                    return ESapTableGetTestFailureReason.Exception;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }

        #endregion
    }
}
