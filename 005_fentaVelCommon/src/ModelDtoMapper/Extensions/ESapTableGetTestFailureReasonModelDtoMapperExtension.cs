/*
 * Lets the table-get test failure reason, in model or DTO form, convert to the other form through
 * an extension call. Each call forwards to ESapTableGetTestFailureReasonModelDtoMapper.
 */
using fentaVel.Common.ModelDtoMapper.SapData;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ESapTableGetTestFailureReasonModelDtoMapperExtension
  {
    public static Dtos.SapData.ESapTableGetTestFailureReasonDto ToDto(this Models.SapData.ESapTableGetTestFailureReason model) => ESapTableGetTestFailureReasonModelDtoMapper.ToDto(model);
    public static Models.SapData.ESapTableGetTestFailureReason ToModel(this Dtos.SapData.ESapTableGetTestFailureReasonDto dto) => ESapTableGetTestFailureReasonModelDtoMapper.ToModel(dto);
  }
}
