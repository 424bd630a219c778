/*
 * Translates the export-result failure reason between model and DTO enums, member by member, using
 * switches that match names. The set has six members, including NotConnected. Neither switch casts
 * numerically, so numbering may differ between the two enums.
 */
using System;
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class ESapExportResultFailureReasonModelDtoMapper
    {
        #region Public
        
        /// <summary>
        /// Each named model member returns its same-named DTO member, for example NotConnected to
        /// NotConnected. Any other value falls to the default branch.
        /// </summary>
        public static ESapExportResultFailureReasonDto ToDto(ESapExportResultFailureReason model)
        {
            switch (model)
            {
                case ESapExportResultFailureReason.None:
                    return ESapExportResultFailureReasonDto.None;
                case ESapExportResultFailureReason.NoExportInformation:
                    return ESapExportResultFailureReasonDto.NoExportInformation;
                // NotConnected exists here but not among the connect-for-export reasons, so the
                // two enums stay separate, each with its own mapper.
                case ESapExportResultFailureReason.NotConnected:
                    return ESapExportResultFailureReasonDto.NotConnected;
                case ESapExportResultFailureReason.RecoverableException:
                    return ESapExportResultFailureReasonDto.RecoverableException;
                case ESapExportResultFailureReason.Exception:
                    return ESapExportResultFailureReasonDto.Exception;
                case ESapExportResultFailureReason.ErpException:
                    return ESapExportResultFailureReasonDto.ErpException;
                default:
                    // ArgumentOutOfRangeException reports the parameter name and the unmatched
                    // value. A new model member needs a case added in both methods.
                    throw new ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }

        /// <summary>
        /// This mirrors ToDto case for case, so a DTO value converted back and forth comes out
        /// unchanged for all six members.
        /// </summary>
        public static ESapExportResultFailureReason ToModel(ESapExportResultFailureReasonDto dto)
        {
            switch (dto)
            {
                case ESapExportResultFailureReasonDto.None:
                    return ESapExportResultFailureReason.None;
                case ESapExportResultFailureReasonDto.NoExportInformation:
                    return ESapExportResultFailureReason.NoExportInformation;
                case ESapExportResultFailureReasonDto.NotConnected:
                    return ESapExportResultFailureReason.NotConnected;
                case ESapExportResultFailureReasonDto.RecoverableException:
                    return ESapExportResultFailureReason.RecoverableException;
                case ESapExportResultFailureReasonDto.Exception:
                    return ESapExportResultFailureReason.Exception;
                case ESapExportResultFailureReasonDto.ErpException:
                    return ESapExportResultFailureReason.ErpException;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }

        #endregion
    }
}
