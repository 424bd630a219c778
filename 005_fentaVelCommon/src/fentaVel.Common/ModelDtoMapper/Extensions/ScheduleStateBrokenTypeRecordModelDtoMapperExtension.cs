/*
 * Extension wrappers for sequences of broken-type schedule state records that forward to
 * ScheduleStateBrokenTypeRecordModelDtoMapper. ToDto yields transfer objects and ToMutableModel
 * yields mutable records, each as a List.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.Scheduling.Interfaces.ScheduleStates;
using fentaVel.Common.Dtos.Scheduling;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class ScheduleStateBrokenTypeRecordModelDtoMapperExtension
	{
		public static List<ScheduleStateBrokenTypeRecordDto> ToDto(this IEnumerable<IScheduleStateBrokenTypeRecordSnapshot> model)
		{
			return Scheduling.ScheduleStateBrokenTypeRecordModelDtoMapper.ToDto(model);
		}

		public static List<IScheduleStateBrokenTypeRecord> ToMutableModel(this IEnumerable<ScheduleStateBrokenTypeRecordDto> dto)
		{
			return Scheduling.ScheduleStateBrokenTypeRecordModelDtoMapper.ToMutableModel(dto);
		}
	}
}
