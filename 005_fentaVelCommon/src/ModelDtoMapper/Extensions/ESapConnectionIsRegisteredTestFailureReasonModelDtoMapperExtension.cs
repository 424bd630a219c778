/*
 * Wraps ESapConnectionIsRegisteredTestFailureReasonModelDtoMapper in extension methods so the
 * model and DTO failure-reason enums convert both ways through .ToDto() and .ToModel(). Each
 * method only forwards its argument and returns the mapper's result.
 */
using fentaVel.Common.ModelDtoMapper.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ESapConnectionIsRegisteredTestFailureReasonModelDtoMapperExtension
  {
    public static Dtos.SapConnection.ESapConnectionIsRegisteredTestFailureReasonDto ToDto(this Models.SapConnection.ESapConnectionIsRegisteredTestFailureReason model) => ESapConnectionIsRegisteredTestFailureReasonModelDtoMapper.ToDto(model);
    public static Models.SapConnection.ESapConnectionIsRegisteredTestFailureReason ToModel(this Dtos.SapConnection.ESapConnectionIsRegisteredTestFailureReasonDto dto) => ESapConnectionIsRegisteredTestFailureReasonModelDtoMapper.ToModel(dto);
  }
}
