/*
 * Provides extension-method access to AuditExchangeExportSettingsMasterDataModelDtoMapper for
 * audit exchange master-data export settings. It converts a read-only snapshot into its DTO and a
 * DTO back into a mutable model.
 */
using fentaVel.Common.Dtos.ExportSettings.MasterData;
using fentaVel.Common.ModelDtoMapper.Datasinks.Ax;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AuditExchangeExportSettingsMasterDataModelDtoMapperExtension
    {
        #region public 

        public static AuditExchangeExportSettingsMasterDataDto ToDto(this IAuditExchangeExportSettingsMasterDataSnapshot model)
        {
            return AuditExchangeExportSettingsMasterDataModelDtoMapper.ToDto(model);
        }

        /// <summary>
        /// The DTO is the receiver, so calling this on a null reference does not fail at the call
        /// site; the null is handed on to the mapper.
        /// </summary>
        public static IAuditExchangeExportSettingsMasterData ToMutableModel(this AuditExchangeExportSettingsMasterDataDto dto)
        {
            return AuditExchangeExportSettingsMasterDataModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
