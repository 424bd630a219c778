/*
 * Converts the concrete ReadTableExportSettings model, not an interface snapshot, to its DTO and
 * back. The conversion is done by ReadTableExportSettingsModelDtoMapper.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.ModelDtoMapper.SapData;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ReadTableExportSettingsModelDtoMapperExtension
  {
    public static ReadTableExportSettingsDto ToDto(this ReadTableExportSettings model) => ReadTableExportSettingsModelDtoMapper.ToDto(model);
    public static ReadTableExportSettings ToModel(this ReadTableExportSettingsDto dto) => ReadTableExportSettingsModelDtoMapper.ToModel(dto);
  }
}
