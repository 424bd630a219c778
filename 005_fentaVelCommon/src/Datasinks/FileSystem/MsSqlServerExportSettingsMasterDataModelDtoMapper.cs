/*
 * Maps the MS SQL Server export settings between the read-only snapshot and its DTO. It carries
 * the shared prefix and Unicode settings plus the initial-download, key, progress-logging,
 * date-format and trim options. ToMutableModel fills a factory-made editable model from the DTO,
 * and ToModel turns that model into a snapshot with ToImmutable.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem
{
	public static class MsSqlServerExportSettingsMasterDataModelDtoMapper
	{
		public static MsSqlServerExportSettingsMasterDataDto ToDto(IMsSqlServerExportSettingsMasterDataSnapshot model)
		{
			return new MsSqlServerExportSettingsMasterDataDto
			{
				ObjectId = model.ObjectId,

				PrefixTableName = model.PrefixTableName,
				PrefixSystemField = model.PrefixSystemField,
				Unicode = model.Unicode,
				InitialDownload = model.InitialDownload,
				UsePrimaryKeysOfSap = model.UsePrimaryKeysOfSap,
				WriteProgressToDatabase = model.WriteProgressToDatabase,
				UseIntForDates = model.UseIntForDates,

				StringTrimPolicy = model.StringTrimPolicy
			};
		}

		/// <summary>
		/// Public, unlike the equivalent builders in the ACL, CSV and SQLite mappers, so callers
		/// may take the editable model without going through ToModel.
		/// </summary>
		public static IMsSqlServerExportSettingsMasterData ToMutableModel(MsSqlServerExportSettingsMasterDataDto dto)
		{
			var result = ExportSettingsMasterDataFactory.MsSqlServerExportSettingsMasterData(dto.ObjectId);
			result.ObjectId = dto.ObjectId;
			result.PrefixTableName = dto.PrefixTableName;
			result.PrefixSystemField = dto.PrefixSystemField;
			result.Unicode = dto.Unicode;
			result.InitialDownload = dto.InitialDownload;
			result.UsePrimaryKeysOfSap = dto.UsePrimaryKeysOfSap;
			result.WriteProgressToDatabase = dto.WriteProgressToDatabase;
			result.UseIntForDates = dto.UseIntForDates;
			// Every DTO setting is copied one to one and none is derived, so a changed snapshot
			// only needs the matching DTO field.
			result.StringTrimPolicy = dto.StringTrimPolicy;

			return result;
		}

		public static IMsSqlServerExportSettingsMasterDataSnapshot ToModel(MsSqlServerExportSettingsMasterDataDto dto)
		{
			return ToMutableModel(dto).ToImmutable();
		}
	}
}
