/*
 * Wraps ESapConnectionIsReachableTestFailureReasonModelDtoMapper so the reachability-test
 * failure-reason enums convert between model and DTO form through .ToDto() and .ToModel(). Each
 * method forwards its argument and returns the mapper's value unchanged.
 */
using fentaVel.Common.ModelDtoMapper.SapConnection;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ESapConnectionIsReachableTestFailureReasonModelDtoMapperExtension
  {
    public static Dtos.SapConnection.ESapConnectionIsReachableTestFailureReasonDto ToDto(this Models.SapConnection.ESapConnectionIsReachableTestFailureReason model) => ESapConnectionIsReachableTestFailureReasonModelDtoMapper.ToDto(model);
    public static Models.SapConnection.ESapConnectionIsReachableTestFailureReason ToModel(this Dtos.SapConnection.ESapConnectionIsReachableTestFailureReasonDto dto) => ESapConnectionIsReachableTestFailureReasonModelDtoMapper.ToModel(dto);
  }
}
