/*
 * Extension wrappers that forward recurrence types to RecurrenceTypeModelDtoMapper, using the base
 * transfer type. The reverse ToMutableModel is internal to this assembly.
 */
using fentaVel.Common.Models.Recurrence.Interfaces;
using fentaVel.Common.Dtos.Recurrence.Base;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class RecurrenceTypeModelDtoMapperExtension
	{
		public static BaseRecurrenceTypeDto ToDto(this IRecurrenceTypeSnapshot model)
		{
			return Recurrence.RecurrenceTypeModelDtoMapper.ToDto(model);
		}

		internal static IRecurrenceType ToMutableModel(this BaseRecurrenceTypeDto dto)
		{
			return Recurrence.RecurrenceTypeModelDtoMapper.ToMutableModel(dto);
		}
	}
}
