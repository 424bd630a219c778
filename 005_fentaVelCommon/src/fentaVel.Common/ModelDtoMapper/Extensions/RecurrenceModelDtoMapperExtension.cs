/*
 * Extension method that lets a recurrence snapshot call ToDto directly by forwarding to
 * RecurrenceModelDtoMapper. It offers no reverse conversion.
 */
using fentaVel.Common.Dtos.Recurrence;
using fentaVel.Common.Models.Recurrence.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class RecurrenceModelDtoMapperExtension
	{
		public static RecurrenceDto ToDto(this IRecurrenceSnapshot model)
		{
			return Recurrence.RecurrenceModelDtoMapper.ToDto(model);
		}
	}
}
