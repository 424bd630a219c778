/*
 * Maps the SQLite export settings between snapshot and DTO. These are the shared prefix and
 * Unicode settings plus value trimming, merging into one database and the trim policy. ToModel
 * builds a factory-made editable model through the private ToMutableModel and returns its
 * ToImmutable snapshot.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem
{
	public static class SqliteExportSettingsMasterDataModelDtoMapper
	{
		public static SqliteExportSettingsMasterDataDto ToDto(ISqliteExportSettingsMasterDataSnapshot model)
		{
			return new SqliteExportSettingsMasterDataDto
			{
				ObjectId = model.ObjectId,

				PrefixTableName = model.PrefixTableName,
				PrefixSystemField = model.PrefixSystemField,
				Unicode = model.Unicode,
				TrimValues = model.TrimValues,
				MergeToOneDatabase = model.MergeToOneDatabase,
				StringTrimPolicy = model.StringTrimPolicy
			};
		}

		/// <summary>
		/// Private; ToModel is the only caller.
		/// </summary>
		private static ISqliteExportSettingsMasterData ToMutableModel(SqliteExportSettingsMasterDataDto dto)
		{
			var result = ExportSettingsMasterDataFactory.SqliteExportSettingsMasterData(dto.ObjectId);
			result.ObjectId = dto.ObjectId;
			result.PrefixTableName = dto.PrefixTableName;
			result.PrefixSystemField = dto.PrefixSystemField;
			result.Unicode = dto.Unicode;
			// TrimValues and StringTrimPolicy are copied independently, and neither is adjusted to
			// match the other here.
			result.TrimValues = dto.TrimValues;
			result.MergeToOneDatabase = dto.MergeToOneDatabase;
			result.StringTrimPolicy = dto.StringTrimPolicy;

			return result;
		}

		public static ISqliteExportSettingsMasterDataSnapshot ToModel(SqliteExportSettingsMasterDataDto dto)
		{
			return ToMutableModel(dto).ToImmutable();
		}
	}
}
