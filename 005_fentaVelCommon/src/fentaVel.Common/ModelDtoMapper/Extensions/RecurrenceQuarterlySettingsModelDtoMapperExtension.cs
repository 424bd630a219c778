/*
 * Extension wrappers that forward quarterly recurrence settings to
 * RecurrenceQuarterlySettingsModelDtoMapper in both directions. ToDto is public, while
 * ToMutableModel is internal and so usable only within this assembly.
 */
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;



namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class RecurrenceQuarterlySettingsModelDtoMapperExtension
	{
		public static BaseRecurrenceQuarterlySettingsDto ToDto(this IRecurrenceQuarterlySettingsSnapshot model)
		{
			return Recurrence.RecurrenceQuarterlySettingsModelDtoMapper.ToDto(model);
		}

		internal static IRecurrenceQuarterlySettings ToMutableModel(this BaseRecurrenceQuarterlySettingsDto dto)
		{
			return Recurrence.RecurrenceQuarterlySettingsModelDtoMapper.ToMutableModel(dto);
		}
	}
}
