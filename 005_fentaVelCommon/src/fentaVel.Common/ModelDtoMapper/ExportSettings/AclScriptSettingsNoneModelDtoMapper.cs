/*
 * Maps the None variant of ACL script settings, which carries nothing but its ObjectId.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

namespace fentaVel.Common.ModelDtoMapper.ExportSettings
{
	public static class AclScriptSettingsNoneModelDtoMapper
	{
		public static AclScriptSettingsNoneDto ToDto(IAclScriptSettingsNoneSnapshot model)
		{
			return new AclScriptSettingsNoneDto { ObjectId = model.ObjectId };
		}

		public static IAclScriptSettingsNone ToMutableModel(AclScriptSettingsNoneDto dto)
		{
			// No fields remain to copy, so the factory result is returned directly.
			return ExportSettingsFactory.AclScriptSettingsNone(dto.ObjectId);
		}
	}
}
