/*
 * Extension wrappers that forward monthly recurrence settings to
 * RecurrenceMonthlySettingsModelDtoMapper in both directions. ToDto is public, but ToMutableModel
 * is internal, so mutable models can be built from transfer objects only inside this assembly.
 */
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;



namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class RecurrenceMonthlySettingsModelDtoMapperExtension
	{
		public static BaseRecurrenceMonthlySettingsDto ToDto(this IRecurrenceMonthlySettingsSnapshot model)
		{
			return Recurrence.RecurrenceMonthlySettingsModelDtoMapper.ToDto(model);
		}

		internal static IRecurrenceMonthlySettings ToMutableModel(this BaseRecurrenceMonthlySettingsDto dto)
		{
			return Recurrence.RecurrenceMonthlySettingsModelDtoMapper.ToMutableModel(dto);
		}
	}
}
