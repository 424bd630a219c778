/*
 * Adds .ToDto() and .ToModel() to the export-information failure-reason enums in SapData. Each
 * method forwards to ESetExportInformationFailureReasonModelDtoMapper and returns its result
 * without further checks.
 */
using fentaVel.Common.ModelDtoMapper.SapData;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ESetExportInformationFailureReasonModelDtoMapperExtension
  {
    public static Dtos.SapData.ESetExportInformationFailureReasonDto ToDto(this Models.SapData.ESetExportInformationFailureReason model) => ESetExportInformationFailureReasonModelDtoMapper.ToDto(model);
    public static Models.SapData.ESetExportInformationFailureReason ToModel(this Dtos.SapData.ESetExportInformationFailureReasonDto dto) => ESetExportInformationFailureReasonModelDtoMapper.ToModel(dto);
  }
}
