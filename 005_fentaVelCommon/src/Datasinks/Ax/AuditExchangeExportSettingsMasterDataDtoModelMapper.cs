/*
 * Converts audit exchange export settings between the read-only snapshot model and its DTO. ToDto
 * copies the object id and four settings from the snapshot. ToMutableModel goes the other way and
 * returns an editable model rather than a snapshot.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
	public static class AuditExchangeExportSettingsMasterDataModelDtoMapper
	{
		public static AuditExchangeExportSettingsMasterDataDto ToDto(IAuditExchangeExportSettingsMasterDataSnapshot model)
		{
			return new AuditExchangeExportSettingsMasterDataDto
			{
				ObjectId = model.ObjectId,

				PrefixTableName = model.PrefixTableName,
				PrefixSystemField = model.PrefixSystemField,
				Unicode = model.Unicode,
				UseSidSuffix = model.UseSidSuffix
			};
		}

		public static IAuditExchangeExportSettingsMasterData ToMutableModel(AuditExchangeExportSettingsMasterDataDto dto)
		{
			// The factory sets the object id, so only the four remaining settings are assigned
			// below.
			var result = ExportSettingsMasterDataFactory.AuditExchangeExportSettings(dto.ObjectId);
			result.PrefixTableName = dto.PrefixTableName;
			result.PrefixSystemField = dto.PrefixSystemField;
			result.Unicode = dto.Unicode;
			result.UseSidSuffix = dto.UseSidSuffix;

			return result;
		}
	}
}
