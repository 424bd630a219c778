/*
 * Extension pair for converting an EConnectForExportFailureReason to and from
 * EConnectForExportFailureReasonDto, so that model.ToDto() and dto.ToModel() read naturally at
 * call sites. Each one simply returns the result of the matching
 * EConnectForExportFailureReasonModelDtoMapper method.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.ModelDtoMapper.SapData;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EConnectForExportFailureReasonModelDtoMapperExtension
    {
        #region Model to Dto

        public static EConnectForExportFailureReasonDto ToDto(this EConnectForExportFailureReason model)
        {
            return EConnectForExportFailureReasonModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EConnectForExportFailureReason ToModel(this EConnectForExportFailureReasonDto dto)
        {
            return EConnectForExportFailureReasonModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
