/*
 * Extension wrappers that forward SQLite master-data export settings to
 * SqliteExportSettingsMasterDataModelDtoMapper in the FileSystem data-sink namespace. They convert
 * a snapshot to a transfer object and back to a snapshot.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
	public static class SqliteExportSettingsMasterDataModelDtoMapperExtension
	{
		public static SqliteExportSettingsMasterDataDto ToDto(this ISqliteExportSettingsMasterDataSnapshot model)
		{
			return Datasinks.FileSystem.SqliteExportSettingsMasterDataModelDtoMapper.ToDto(model);
		}

		public static ISqliteExportSettingsMasterDataSnapshot ToModel(this SqliteExportSettingsMasterDataDto dto)
		{
			return Datasinks.FileSystem.SqliteExportSettingsMasterDataModelDtoMapper.ToModel(dto);
		}
	}
}
