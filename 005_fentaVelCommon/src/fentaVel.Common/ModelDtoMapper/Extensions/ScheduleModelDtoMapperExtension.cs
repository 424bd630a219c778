/*
 * Extension wrappers for schedules that forward to ScheduleModelDtoMapper, with sequence and
 * single-item overloads in both directions. Sequences come back as a List, and the reverse
 * direction returns snapshots, not mutable models.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.Scheduling.Interfaces;
using fentaVel.Common.Dtos.Scheduling;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class ScheduleModelDtoMapperExtension
	{
		public static List<ScheduleDto> ToDto(this IEnumerable<IScheduleSnapshot> model)
		{
			return Scheduling.ScheduleModelDtoMapper.ToDto(model);
		}

		public static List<IScheduleSnapshot> ToModel(this IEnumerable<ScheduleDto> dto)
		{
			return Scheduling.ScheduleModelDtoMapper.ToModel(dto);
		}
		public static ScheduleDto ToDto(this IScheduleSnapshot model)
		{
			return Scheduling.ScheduleModelDtoMapper.ToDto(model);
		}

		public static IScheduleSnapshot ToModel(this ScheduleDto dto)
		{
			return Scheduling.ScheduleModelDtoMapper.ToModel(dto);
		}
	}
}
