/*
 * Lets ACL script settings convert with model.ToDto() and dto.ToMutableModel(), each forwarding to
 * AclScriptSettingsModelDtoMapper.
 */
using fentaVel.Common.Dtos.ExportSettings.VariableData.Base;
using fentaVel.Common.ModelDtoMapper.ExportSettings;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AclScriptSettingsModelDtoMapperExtension
    {
        #region public 

        public static BaseAclScriptSettingsDto ToDto(this IAclScriptSettingsSnapshot model)
        {
            return AclScriptSettingsModelDtoMapper.ToDto(model);
        }

        /// <summary>
        /// Unlike the snapshot-to-DTO direction, this returns the mutable IAclScriptSettings, so
        /// the caller can still change the result after mapping.
        /// </summary>
        public static IAclScriptSettings ToMutableModel(this BaseAclScriptSettingsDto dto)
        {
            return AclScriptSettingsModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
