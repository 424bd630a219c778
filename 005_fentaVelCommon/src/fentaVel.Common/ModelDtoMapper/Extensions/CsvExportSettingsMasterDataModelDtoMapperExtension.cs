/*
 * Wraps CsvExportSettingsMasterDataModelDtoMapper, from the file-system data sink namespace, so
 * CSV master-data export settings convert with model.ToDto() and dto.ToModel(); that mapper does
 * all of the work.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.ModelDtoMapper.Datasinks.FileSystem;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class CsvExportSettingsMasterDataModelDtoMapperExtension
    {
        #region public 

        public static CsvExportSettingsMasterDataDto ToDto(this ICsvExportSettingsMasterDataSnapshot model)
        {
            return CsvExportSettingsMasterDataModelDtoMapper.ToDto(model);
        }

        public static ICsvExportSettingsMasterDataSnapshot ToModel(this CsvExportSettingsMasterDataDto dto)
        {
            return CsvExportSettingsMasterDataModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
