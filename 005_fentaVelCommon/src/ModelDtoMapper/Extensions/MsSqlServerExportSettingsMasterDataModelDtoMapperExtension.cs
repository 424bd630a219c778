/*
 * Lets MS SQL Server master-data export settings convert between
 * IMsSqlServerExportSettingsMasterDataSnapshot and MsSqlServerExportSettingsMasterDataDto in
 * either direction. Each call forwards to MsSqlServerExportSettingsMasterDataModelDtoMapper and
 * returns its result.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;
using fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class MsSqlServerExportSettingsMasterDataModelDtoMapperExtension
  {
    /// <summary>
    /// Extension calls on a null reference do not throw here. The null reaches the mapper
    /// unchanged.
    /// </summary>
    public static MsSqlServerExportSettingsMasterDataDto ToDto(this IMsSqlServerExportSettingsMasterDataSnapshot model) => MsSqlServerExportSettingsMasterDataModelDtoMapper.ToDto(model);
    public static IMsSqlServerExportSettingsMasterDataSnapshot ToModel(this MsSqlServerExportSettingsMasterDataDto dto) => MsSqlServerExportSettingsMasterDataModelDtoMapper.ToModel(dto);
  }
}
