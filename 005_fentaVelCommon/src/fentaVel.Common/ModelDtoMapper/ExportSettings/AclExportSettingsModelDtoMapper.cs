/*
 * Converts ACL export settings between a snapshot and a transfer object in both directions,
 * copying each scalar setting one to one. The nested destination folder and script settings are
 * converted through extension methods, so their own mappers decide how those parts turn out. The
 * reverse path starts from a factory-built object that already carries the transferred ObjectId,
 * then overwrites each setting on it.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.ExportSettings
{
	public static class AclExportSettingsModelDtoMapper
	{
		public static AclExportSettingsDto ToDto(IAclExportSettingsSnapshot model)
		{
			return new AclExportSettingsDto
			{
				ObjectId = model.ObjectId,
				PrefixTableName = model.PrefixTableName,
				PrefixSystemField = model.PrefixSystemField,
				Unicode = model.Unicode,
				StringTrimPolicy = model.StringTrimPolicy,
				DestinationFolder = model.DestinationFolder.ToDto(),
				UnicodeProjectFiles = model.UnicodeProjectFiles,
				ScriptSettings = model.ScriptSettings.ToDto(),
				AbsolutePaths = model.AbsolutePaths,
				AutoWordWrap = model.AutoWordWrap,
				WordWrapAfter = model.WordWrapAfter,
				UsePackageAsFilenamePrefix = model.UsePackageAsFilenamePrefix,
				UseTechnicalNamesAsDescription = model.UseTechnicalNamesAsDescription
			};
		}

		public static IAclExportSettings ToMutableModel(AclExportSettingsDto dto)
		{
			// The factory fixes the identity. The assignments below replace the other values, so
			// any setting left out of this list keeps whatever the factory gave it instead of the
			// transferred value.
			var result = ExportSettingsFactory.AclTargetFormatExportSettings(dto.ObjectId);
			result.PrefixTableName = dto.PrefixTableName;
			result.PrefixSystemField = dto.PrefixSystemField;
			result.Unicode = dto.Unicode;
			result.StringTrimPolicy = dto.StringTrimPolicy;
			result.DestinationFolder = dto.DestinationFolder.ToModel();
			result.UnicodeProjectFiles = dto.UnicodeProjectFiles;
			result.ScriptSettings = dto.ScriptSettings.ToMutableModel();
			result.AbsolutePaths = dto.AbsolutePaths;
			result.AutoWordWrap = dto.AutoWordWrap;
			result.WordWrapAfter = dto.WordWrapAfter;
			result.UsePackageAsFilenamePrefix = dto.UsePackageAsFilenamePrefix;
			result.UseTechnicalNamesAsDescription = dto.UseTechnicalNamesAsDescription;
			return result;
		}
	}
}
