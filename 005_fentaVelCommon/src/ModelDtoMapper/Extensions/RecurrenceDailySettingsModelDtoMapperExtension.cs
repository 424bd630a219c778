/*
 * Maps daily recurrence settings snapshots to BaseRecurrenceDailySettingsDto, and DTOs back to
 * editable IRecurrenceDailySettings objects, through RecurrenceDailySettingsModelDtoMapper.
 */
using fentaVel.Common.Dtos.Recurrence.Base;
using fentaVel.Common.Models.Recurrence.Interfaces.Types.Settings.Base;
using fentaVel.Common.ModelDtoMapper.Recurrence;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class RecurrenceDailySettingsModelDtoMapperExtension
  {
    public static BaseRecurrenceDailySettingsDto ToDto(this IRecurrenceDailySettingsSnapshot model) => RecurrenceDailySettingsModelDtoMapper.ToDto(model);
    /// <summary>
    /// Internal, so only code in this assembly can rebuild a mutable daily setting from a DTO.
    /// </summary>
    internal static IRecurrenceDailySettings ToMutableModel(this BaseRecurrenceDailySettingsDto dto) => RecurrenceDailySettingsModelDtoMapper.ToMutableModel(dto);
  }
}
