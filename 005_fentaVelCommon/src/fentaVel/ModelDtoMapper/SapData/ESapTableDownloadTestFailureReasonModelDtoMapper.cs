/*
 * Converts the failure reason of the table download test between model and DTO enums. Both
 * directions use the same four same-named members: None, TableNotFound, ErpException and
 * Exception. Matching is by name in a switch, and any unlisted value throws.
 */
using System;
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class ESapTableDownloadTestFailureReasonModelDtoMapper
    {
        #region Public

        /// <summary>
        /// The order of the cases does not matter because each one returns at once. Only the four
        /// named members are accepted.
        /// </summary>
        public static ESapTableDownloadTestFailureReasonDto ToDto(ESapTableDownloadTestFailureReason model)
        {
            switch (model)
            {
                case ESapTableDownloadTestFailureReason.None:
                    return ESapTableDownloadTestFailureReasonDto.None;
                case ESapTableDownloadTestFailureReason.TableNotFound:
                    return ESapTableDownloadTestFailureReasonDto.TableNotFound;
                case ESapTableDownloadTestFailureReason.ErpException:
                    return ESapTableDownloadTestFailureReasonDto.ErpException;
                case ESapTableDownloadTestFailureReason.Exception:
                    return ESapTableDownloadTestFailureReasonDto.Exception;
                default:
                    // Out-of-range values, such as an undefined integer cast to the enum, throw
                    // with the parameter name and the value.
                    throw new ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }

        /// <summary>
        /// This is the exact inverse of ToDto, so converting ToDto then ToModel returns the
        /// original member.
        /// </summary>
        public static ESapTableDownloadTestFailureReason ToModel(ESapTableDownloadTestFailureReasonDto dto)
        {
            switch (dto)
            {
                case ESapTableDownloadTestFailureReasonDto.None:
                    return ESapTableDownloadTestFailureReason.None;
                case ESapTableDownloadTestFailureReasonDto.TableNotFound:
                    return ESapTableDownloadTestFailureReason.TableNotFound;
                case ESapTableDownloadTestFailureReasonDto.ErpException:
                    return ESapTableDownloadTestFailureReason.ErpException;
                case ESapTableDownloadTestFailureReasonDto.Exception:
                    return ESapTableDownloadTestFailureReason.Exception;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }

        #endregion
    }
}
