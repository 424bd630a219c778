/*
 * Compile-time defaults for the three shared master data export flags. Table name prefixing is on
 * and the other two are off.
 */
namespace fentaVel.Common.Models.ExportSettings.MasterData.DefaultValues
{
    public static class ExportSettingsMasterDataDefaultValues 
    {
        public const bool PrefixTableName = true;
        public const bool PrefixSystemField = false;
        public const bool Unicode = false;
    }
}
