/*
 * Maps the ACL export settings between the read-only snapshot and its DTO, field for field. The
 * shared table-name prefix, system-field prefix and Unicode settings travel together with the
 * ACL-specific paths, word-wrap, naming and trim options. Reading back always goes through
 * ToModel. ToModel builds an editable model through the factory, keyed by the DTO's object id, and
 * then turns it into a snapshot with ToImmutable.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem
{
	public static class AclExportSettingsMasterDataModelDtoMapper
	{
		public static AclExportSettingsMasterDataDto ToDto(IAclExportSettingsMasterDataSnapshot model)
		{
			return new AclExportSettingsMasterDataDto
			{
				ObjectId = model.ObjectId,

				PrefixTableName = model.PrefixTableName,
				PrefixSystemField = model.PrefixSystemField,
				Unicode = model.Unicode,

				UnicodeProjectFiles = model.UnicodeProjectFiles,
				AbsolutePaths = model.AbsolutePaths,
				AutoWordWrap = model.AutoWordWrap,
				WordWrapAfter = model.WordWrapAfter,
				ScriptPath = model.ScriptPath,
				AclExecuteablePath = model.AclExecuteablePath,
				UsePackageAsFilenamePrefix = model.UsePackageAsFilenamePrefix,
				UseTechnicalNamesAsDescription = model.UseTechnicalNamesAsDescription,

				StringTrimPolicy = model.StringTrimPolicy
			};
		}

		/// <summary>
		/// Private, so callers outside this class can only get the snapshot through ToModel, never
		/// the editable model.
		/// </summary>
		private static IAclExportSettingsMasterData ToMutableModel(AclExportSettingsMasterDataDto dto)
		{
			var result = ExportSettingsMasterDataFactory.AclTargetFormatExportSettingsMasterData(dto.ObjectId);
			result.ObjectId = dto.ObjectId;
			result.PrefixTableName = dto.PrefixTableName;
			result.PrefixSystemField = dto.PrefixSystemField;
			result.Unicode = dto.Unicode;
			result.UnicodeProjectFiles = dto.UnicodeProjectFiles;
			result.AbsolutePaths = dto.AbsolutePaths;
			result.AutoWordWrap = dto.AutoWordWrap;
			// WordWrapAfter is copied as it stands whether or not AutoWordWrap is set, and no
			// range check happens here.
			result.WordWrapAfter = dto.WordWrapAfter;
			result.ScriptPath = dto.ScriptPath;
			result.AclExecuteablePath = dto.AclExecuteablePath;
			result.UsePackageAsFilenamePrefix = dto.UsePackageAsFilenamePrefix;
			result.UseTechnicalNamesAsDescription = dto.UseTechnicalNamesAsDescription;
			result.StringTrimPolicy = dto.StringTrimPolicy;

			return result;
		}

		/// <summary>
		/// Returns the snapshot obtained by calling ToImmutable on the freshly filled mutable
		/// model, so every DTO field set above is carried over.
		/// </summary>
		public static IAclExportSettingsMasterDataSnapshot ToModel(AclExportSettingsMasterDataDto dto)
		{
			return ToMutableModel(dto).ToImmutable();
		}
	}
}
