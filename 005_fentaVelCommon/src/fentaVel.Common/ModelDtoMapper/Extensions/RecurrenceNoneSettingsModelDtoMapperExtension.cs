/*
 * Extension wrappers that forward the "none" recurrence settings to
 * RecurrenceNoneSettingsModelDtoMapper. ToDto is public, while ToMutableModel is internal and
 * usable only within this assembly.
 */
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings;



namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class RecurrenceNoneSettingsModelDtoMapperExtension
	{
		public static BaseRecurrenceNoneSettingsDto ToDto(this IRecurrenceNoneSettingsSnapshot model)
		{
			return Recurrence.RecurrenceNoneSettingsModelDtoMapper.ToDto(model);
		}

		internal static IRecurrenceNoneSettings ToMutableModel(this BaseRecurrenceNoneSettingsDto dto)
		{
			return Recurrence.RecurrenceNoneSettingsModelDtoMapper.ToMutableModel(dto);
		}
	}
}
