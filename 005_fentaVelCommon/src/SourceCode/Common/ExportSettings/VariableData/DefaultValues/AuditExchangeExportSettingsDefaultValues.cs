/*
 * Compile-time default flags for variable-data audit exchange export settings. Only table name
 * prefixing is on, and the values equal the master data defaults.
 */
namespace fentaVel.Common.Models.ExportSettings.VariableData.DefaultValues
{
    public static class AuditExchangeExportSettingsDefaultValues
    {
        public const bool PrefixTableName = true;
        public const bool PrefixSystemField = false;
        public const bool Unicode = false;
        public const bool UseSidSuffix = false;
    }
}
