/*
 * Extension wrappers that forward weekly recurrence settings to
 * RecurrenceWeeklySettingsModelDtoMapper in both directions. ToDto is public, while ToMutableModel
 * is internal and usable only within this assembly.
 */
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;



namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class RecurrenceWeeklySettingsModelDtoMapperExtension
	{
		public static BaseRecurrenceWeeklySettingsDto ToDto(this IRecurrenceWeeklySettingsSnapshot model)
		{
			return Recurrence.RecurrenceWeeklySettingsModelDtoMapper.ToDto(model);
		}

		internal static IRecurrenceWeeklySettings ToMutableModel(this BaseRecurrenceWeeklySettingsDto dto)
		{
			return Recurrence.RecurrenceWeeklySettingsModelDtoMapper.ToMutableModel(dto);
		}
	}
}
