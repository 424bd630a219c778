/*
 * Maps the execute variant of ACL script settings to and from its transfer object, carrying
 * ObjectId, ScriptFolder, ExecuteScriptName and AclExecuteable.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;

namespace fentaVel.Common.ModelDtoMapper.ExportSettings
{
	public static class AclScriptSettingsExecuteModelDtoMapper
	{
		public static AclScriptSettingsExecuteDto ToDto(IAclScriptSettingsExecuteSnapshot model)
		{
			return new AclScriptSettingsExecuteDto
			{
				ObjectId = model.ObjectId,
				ScriptFolder = model.ScriptFolder,
				ExecuteScriptName = model.ExecuteScriptName,
				AclExecuteable = model.AclExecuteable
			};
		}

		public static IAclScriptSettingsExecute ToMutableModel(AclScriptSettingsExecuteDto dto)
		{
			// The factory fixes ObjectId and the other three fields are assigned afterwards. A
			// field added to the transfer object must be added both here and in ToDto to survive a
			// round trip.
			var result = ExportSettingsFactory.AclScriptSettingsExecute(dto.ObjectId);
			result.ScriptFolder = dto.ScriptFolder;
			result.ExecuteScriptName = dto.ExecuteScriptName;
			result.AclExecuteable = dto.AclExecuteable;
			return result;
		}
	}
}
