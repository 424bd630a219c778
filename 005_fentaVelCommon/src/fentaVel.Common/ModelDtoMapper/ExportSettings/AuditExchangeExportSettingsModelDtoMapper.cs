/*
 * Converts Audit Exchange export settings between a snapshot and a transfer object. It copies the
 * table and system-field prefixes, the Unicode flag, the trim policy and the SID-suffix flag one
 * to one, and converts the mapping list through extension methods.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.ExportSettings
{
	public static class AuditExchangeExportSettingsModelDtoMapper
	{
		public static AuditExchangeExportSettingsDto ToDto(IAuditExchangeExportSettingsSnapshot model)
		{
			return new AuditExchangeExportSettingsDto
			{
				ObjectId = model.ObjectId,
				PrefixTableName = model.PrefixTableName,
				PrefixSystemField = model.PrefixSystemField,
				Unicode = model.Unicode,
				StringTrimPolicy = model.StringTrimPolicy,
				UseSidSuffix = model.UseSidSuffix,
				AxMappings = model.AxMappings.ToDto()
			};
		}

		public static IAuditExchangeExportSettings ToMutableModel(AuditExchangeExportSettingsDto dto)
		{
			var result = ExportSettingsFactory.AuditExchangeExportSettings(dto.ObjectId);
			result.PrefixTableName = dto.PrefixTableName;
			result.PrefixSystemField = dto.PrefixSystemField;
			result.Unicode = dto.Unicode;
			result.StringTrimPolicy = dto.StringTrimPolicy;
			result.UseSidSuffix = dto.UseSidSuffix;
			// The mappings are not assigned as a property. The converted list is handed to Add on
			// the factory-built object, so the entries are appended to it rather than replacing a
			// collection.
			result.Add(dto.AxMappings.ToMutableModel());
			return result;
		}
	}
}
