/*
 * Compile-time defaults for MsSqlServer export: both primary-key switches start on,
 * InitialDownload, WriteProgressToDatabase and UseIntForDates start off, and the schema is dbo.
 */
namespace fentaVel.Common.Models.ExportSettings.DataStructure.DefaultValues
{
    public static class MsSqlServerExportSettingsDefaultValues
    {
        public const bool InitialDownload = false;

        public const bool UsePrimaryKeys = true;

        public const bool UsePrimaryKeysOfSap = true;

        public const bool WriteProgressToDatabase = false;

        public const bool UseIntForDates = false;

        public const string SchemaName = "dbo";
    }
}
