/*
 * Gives the SapData export-result failure-reason enum pair extension-call conversion in both
 * directions. Each method passes its value straight to ESapExportResultFailureReasonModelDtoMapper
 * and returns what that mapper returns.
 */
using fentaVel.Common.ModelDtoMapper.SapData;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ESapExportResultFailureReasonModelDtoMapperExtension
  {
    public static Dtos.SapData.ESapExportResultFailureReasonDto ToDto(this Models.SapData.ESapExportResultFailureReason model) => ESapExportResultFailureReasonModelDtoMapper.ToDto(model);
    public static Models.SapData.ESapExportResultFailureReason ToModel(this Dtos.SapData.ESapExportResultFailureReasonDto dto) => ESapExportResultFailureReasonModelDtoMapper.ToModel(dto);
  }
}
