/*
 * Forwards log-archive settings conversions to LogArchiveSettingsModelDtoMapper. A snapshot
 * becomes a LogArchiveSettingsDto, and a DTO becomes either a read-only snapshot or an editable
 * ILogArchiveSettings.
 */
using fentaVel.Common.Dtos.Settings;
using fentaVel.Common.Models.Settings.Interfaces;
using fentaVel.Common.ModelDtoMapper.Settings;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class LogArchiveSettingsModelDtoMapperExtension
  {
    public static LogArchiveSettingsDto ToDto(this ILogArchiveSettingsSnapshot model) => LogArchiveSettingsModelDtoMapper.ToDto(model);
    public static ILogArchiveSettingsSnapshot ToModel(this LogArchiveSettingsDto dto) => LogArchiveSettingsModelDtoMapper.ToModel(dto);
    /// <summary>
    /// Choose this over ToModel when the caller must change the settings afterwards.
    /// </summary>
    public static ILogArchiveSettings ToMutableModel(this LogArchiveSettingsDto dto) => LogArchiveSettingsModelDtoMapper.ToMutableModel(dto);
  }
}
