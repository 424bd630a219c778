/*
 * Maps the CSV export settings between the read-only snapshot and its DTO. It carries the shared
 * prefix and Unicode settings, the header and file-name options, the field separator and the trim
 * policy. ToModel is the only public way back: it fills a factory-made editable model from the DTO
 * and returns its ToImmutable snapshot.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem
{
	public static class CsvExportSettingsMasterDataModelDtoMapper
	{
		public static CsvExportSettingsMasterDataDto ToDto(ICsvExportSettingsMasterDataSnapshot model)
		{
			return new CsvExportSettingsMasterDataDto
			{
				ObjectId = model.ObjectId,

				PrefixTableName = model.PrefixTableName,
				PrefixSystemField = model.PrefixSystemField,
				Unicode = model.Unicode,

				CsvHeader = model.CsvHeader,
				UseFieldDescriptionAsHeader = model.UseFieldDescriptionAsHeader,
				UsePackageAsFilenamePrefix = model.UsePackageAsFilenamePrefix,
				FieldSeparator = model.FieldSeparator,

				StringTrimPolicy = model.StringTrimPolicy
			};
		}

		/// <summary>
		/// Private, so the editable model never leaves this class; ToModel wraps it.
		/// </summary>
		private static ICsvExportSettingsMasterData ToMutableModel(CsvExportSettingsMasterDataDto dto)
		{
			var result = ExportSettingsMasterDataFactory.CsvExportSettingsMasterData(dto.ObjectId);
			result.ObjectId = dto.ObjectId;
			result.PrefixTableName = dto.PrefixTableName;
			result.PrefixSystemField = dto.PrefixSystemField;
			result.Unicode = dto.Unicode;
			result.CsvHeader = dto.CsvHeader;
			result.UseFieldDescriptionAsHeader = dto.UseFieldDescriptionAsHeader;
			result.UsePackageAsFilenamePrefix = dto.UsePackageAsFilenamePrefix;
			// The separator is copied unchanged, with no validation or default applied here.
			result.FieldSeparator = dto.FieldSeparator;
			result.StringTrimPolicy = dto.StringTrimPolicy;

			return result;
		}

		public static ICsvExportSettingsMasterDataSnapshot ToModel(CsvExportSettingsMasterDataDto dto)
		{
			return ToMutableModel(dto).ToImmutable();
		}
	}
}
