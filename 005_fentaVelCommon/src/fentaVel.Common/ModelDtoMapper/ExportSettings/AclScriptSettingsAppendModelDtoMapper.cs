/*
 * Maps the append variant of ACL script settings to and from its transfer object. Only ObjectId
 * and ScriptFolder travel.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

namespace fentaVel.Common.ModelDtoMapper.ExportSettings
{
	public static class AclScriptSettingsAppendModelDtoMapper
	{
		public static AclScriptSettingsAppendDto ToDto(IAclScriptSettingsAppendSnapshot model)
		{
			return new AclScriptSettingsAppendDto { ObjectId = model.ObjectId, ScriptFolder = model.ScriptFolder };
		}

		public static IAclScriptSettingsAppend ToMutableModel(AclScriptSettingsAppendDto dto)
		{
			// The factory call sets the identity, so ScriptFolder is the only field copied onto
			// the new object.
			var result = ExportSettingsFactory.AclScriptSettingsAppend(dto.ObjectId);
			result.ScriptFolder = dto.ScriptFolder;
			return result;
		}
	}
}
