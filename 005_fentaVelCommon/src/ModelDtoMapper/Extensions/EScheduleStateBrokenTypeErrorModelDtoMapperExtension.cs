/*
 * Converts the scheduling broken-type error enum between its model and DTO forms in both
 * directions. Each method delegates the actual mapping to
 * EScheduleStateBrokenTypeErrorModelDtoMapper.
 */
using fentaVel.Common.ModelDtoMapper.Scheduling;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class EScheduleStateBrokenTypeErrorModelDtoMapperExtension
  {
    public static Dtos.Scheduling.EScheduleStateBrokenTypeErrorDto ToDto(this Models.Scheduling.EScheduleStateBrokenTypeError model) => EScheduleStateBrokenTypeErrorModelDtoMapper.ToDto(model);
    public static Models.Scheduling.EScheduleStateBrokenTypeError ToModel(this Dtos.Scheduling.EScheduleStateBrokenTypeErrorDto dto) => EScheduleStateBrokenTypeErrorModelDtoMapper.ToModel(dto);
  }
}
