/*
 * Compile-time default flags for audit exchange master data export settings. Only table name
 * prefixing is on, and these values match the variable-data audit exchange defaults.
 */
namespace fentaVel.Common.Models.ExportSettings.MasterData.DefaultValues
{
    public static class AuditExchangeExportSettingsMasterDataDefaultValues
    {
        public const bool PrefixTableName = true;
        public const bool PrefixSystemField = false;
        public const bool Unicode = false;
        public const bool UseSidSuffix = false;
    }
}
