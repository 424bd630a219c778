/*
 * Extension pair converting ESapConnectionInstallationNumberExtractionFailureReason to its DTO and
 * back, so a failure reason can cross between the model and DTO layers with model.ToDto() or
 * dto.ToModel(). Each method forwards to the same-named method on
 * ESapConnectionInstallationNumberExtractionFailureReasonModelDtoMapper and adds nothing.
 */
using fentaVel.Common.Dtos.SapConnection;
using fentaVel.Common.ModelDtoMapper.SapConnection;
using fentaVel.Common.Models.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class ESapConnectionInstallationNumberExtractionFailureReasonModelDtoMapperExtension
    {
        #region Model to Dto

        public static ESapConnectionInstallationNumberExtractionFailureReasonDto ToDto(this ESapConnectionInstallationNumberExtractionFailureReason model)
        {
            return ESapConnectionInstallationNumberExtractionFailureReasonModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static ESapConnectionInstallationNumberExtractionFailureReason ToModel(this ESapConnectionInstallationNumberExtractionFailureReasonDto dto)
        {
            return ESapConnectionInstallationNumberExtractionFailureReasonModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
