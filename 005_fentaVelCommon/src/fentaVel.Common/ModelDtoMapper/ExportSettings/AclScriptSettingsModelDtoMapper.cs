/*
 * Chooses the concrete mapper for polymorphic ACL script settings from a type tag, casts to the
 * matching variant and delegates to the Append, Execute or None mapper. Snapshots are tagged with
 * EAclScriptSettings and transfer objects with EAclScriptSettingsDto, so a new variant needs a
 * case in both switches.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using System;
using fentaVel.Common.Dtos.ExportSettings.VariableData;

namespace fentaVel.Common.ModelDtoMapper.ExportSettings
{
	public static class AclScriptSettingsModelDtoMapper
	{
		public static BaseAclScriptSettingsDto ToDto(IAclScriptSettingsSnapshot model)
		{
			// The tag alone decides the cast. A snapshot tagged Append that does not implement the
			// append interface fails with InvalidCastException.
			switch (model.SettingsType)
			{
				case EAclScriptSettings.Append:
					return AclScriptSettingsAppendModelDtoMapper.ToDto((Models.ExportSettings.VariableData.Interfaces.AclScriptSettings.IAclScriptSettingsAppendSnapshot)model);
				case EAclScriptSettings.Execute:
					return AclScriptSettingsExecuteModelDtoMapper.ToDto((Models.ExportSettings.VariableData.Interfaces.AclScriptSettings.IAclScriptSettingsExecuteSnapshot)model);
				case EAclScriptSettings.None:
					return AclScriptSettingsNoneModelDtoMapper.ToDto((Models.ExportSettings.VariableData.Interfaces.AclScriptSettings.IAclScriptSettingsNoneSnapshot)model);
				default:
					// A tag outside the three cases, such as an unnamed enum value, raises
					// ArgumentOutOfRangeException instead of returning null.
					throw new ArgumentOutOfRangeException();
			}
		}

		public static IAclScriptSettings ToMutableModel(BaseAclScriptSettingsDto dto)
		{
			// The same tag-then-cast rule applies here, using the transfer-side enum and the
			// concrete transfer types.
			switch (dto.SettingsType)
			{
				case EAclScriptSettingsDto.Append:
					return AclScriptSettingsAppendModelDtoMapper.ToMutableModel((AclScriptSettingsAppendDto)dto);
				case EAclScriptSettingsDto.Execute:
					return AclScriptSettingsExecuteModelDtoMapper.ToMutableModel((AclScriptSettingsExecuteDto)dto);
				case EAclScriptSettingsDto.None:
					return AclScriptSettingsNoneModelDtoMapper.ToMutableModel((AclScriptSettingsNoneDto)dto);
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
