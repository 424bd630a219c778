/*
 * Extension wrappers that forward yearly recurrence settings to
 * RecurrenceYearlySettingsModelDtoMapper in both directions. ToDto is public, while ToMutableModel
 * is internal and usable only within this assembly.
 */
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;



namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class RecurrenceYearlySettingsModelDtoMapperExtension
	{
		public static BaseRecurrenceYearlySettingsDto ToDto(this IRecurrenceYearlySettingsSnapshot model)
		{
			return Recurrence.RecurrenceYearlySettingsModelDtoMapper.ToDto(model);
		}

		internal static IRecurrenceYearlySettings ToMutableModel(this BaseRecurrenceYearlySettingsDto dto)
		{
			return Recurrence.RecurrenceYearlySettingsModelDtoMapper.ToMutableModel(dto);
		}
	}
}
