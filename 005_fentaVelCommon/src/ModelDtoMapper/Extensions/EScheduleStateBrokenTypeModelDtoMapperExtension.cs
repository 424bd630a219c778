/*
 * Makes the scheduling broken-type enum convert to its DTO and back through extension calls. Each
 * call is handed on to EScheduleStateBrokenTypeModelDtoMapper.
 */
using fentaVel.Common.ModelDtoMapper.Scheduling;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class EScheduleStateBrokenTypeModelDtoMapperExtension
  {
    public static Dtos.Scheduling.EScheduleStateBrokenTypeDto ToDto(this Models.Scheduling.EScheduleStateBrokenType model) => EScheduleStateBrokenTypeModelDtoMapper.ToDto(model);
    public static Models.Scheduling.EScheduleStateBrokenType ToModel(this Dtos.Scheduling.EScheduleStateBrokenTypeDto dto) => EScheduleStateBrokenTypeModelDtoMapper.ToModel(dto);
  }
}
