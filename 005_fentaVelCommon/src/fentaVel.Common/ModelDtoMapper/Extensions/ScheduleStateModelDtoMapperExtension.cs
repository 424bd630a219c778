/*
 * Extension wrappers that forward schedule states to ScheduleStateModelDtoMapper. They return the
 * base transfer type or a mutable IScheduleState, so callers work with base types.
 */
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.Dtos.Scheduling.Base;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class ScheduleStateModelDtoMapperExtension
	{
		public static BaseScheduleStateDto ToDto(this IScheduleStateSnapshot model)
		{
			return Scheduling.ScheduleStateModelDtoMapper.ToDto(model);
		}

		public static IScheduleState ToMutableModel(this BaseScheduleStateDto dto)
		{
			return Scheduling.ScheduleStateModelDtoMapper.ToMutableModel(dto);
		}
	}
}
