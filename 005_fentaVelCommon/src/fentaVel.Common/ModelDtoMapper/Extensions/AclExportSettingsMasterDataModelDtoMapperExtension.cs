/*
 * Gives the ACL master-data export settings extension-method syntax, so a snapshot converts with
 * model.ToDto() and a DTO with dto.ToModel(). Both calls pass straight to
 * AclExportSettingsMasterDataModelDtoMapper, which does the actual conversion.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AclExportSettingsMasterDataModelDtoMapperExtension
    {
        #region public 

        public static AclExportSettingsMasterDataDto ToDto(this IAclExportSettingsMasterDataSnapshot model)
        {
            return AclExportSettingsMasterDataModelDtoMapper.ToDto(model);
        }

        public static IAclExportSettingsMasterDataSnapshot ToModel(this AclExportSettingsMasterDataDto dto)
        {
            return AclExportSettingsMasterDataModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
