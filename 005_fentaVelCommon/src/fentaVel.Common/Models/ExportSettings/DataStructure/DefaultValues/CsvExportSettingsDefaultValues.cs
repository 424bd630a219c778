/*
 * Compile-time CSV export defaults. FieldSeparator is a string, so a separator longer than one
 * character fits the type.
 */
namespace fentaVel.Common.Models.ExportSettings.DataStructure.DefaultValues
{
    public static class CsvExportSettingsDefaultValues
    {
        public const bool CsvHeader = true;

        public const bool UseFieldDescriptionAsHeader = false;

        public const bool UsePackageAsFilenamePrefix = true;

        public const string FieldSeparator = ";";
    }
}
