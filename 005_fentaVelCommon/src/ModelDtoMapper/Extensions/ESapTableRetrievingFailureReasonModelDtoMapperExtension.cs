/*
 * Exposes ESapTableRetrievingFailureReasonModelDtoMapper as .ToDto() and .ToModel() on the two
 * SapData table-retrieving failure-reason enums. Each call forwards its value and returns the
 * mapped one.
 */
using fentaVel.Common.ModelDtoMapper.SapData;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ESapTableRetrievingFailureReasonModelDtoMapperExtension
  {
    public static Dtos.SapData.ESapTableRetrievingFailureReasonDto ToDto(this Models.SapData.ESapTableRetrievingFailureReason model) => ESapTableRetrievingFailureReasonModelDtoMapper.ToDto(model);
    public static Models.SapData.ESapTableRetrievingFailureReason ToModel(this Dtos.SapData.ESapTableRetrievingFailureReasonDto dto) => ESapTableRetrievingFailureReasonModelDtoMapper.ToModel(dto);
  }
}
