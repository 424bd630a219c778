/*
 * Compile-time defaults for Sqlite export, where all three switches start true.
 */
namespace fentaVel.Common.Models.ExportSettings.DataStructure.DefaultValues
{
    public static class SqliteExportSettingsDefaultValues
    {
        public const bool PrefixTableName = true;

        public const bool TrimValues = true;

        public const bool MergeToOneDatabase = true;
    }
}
