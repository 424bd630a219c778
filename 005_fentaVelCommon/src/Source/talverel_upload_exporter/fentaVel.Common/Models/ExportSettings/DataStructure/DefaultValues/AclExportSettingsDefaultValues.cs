/*
 * Compile-time defaults for the Acl export settings. Being const, they are copied into callers
 * when compiled, so changing one means rebuilding each assembly that reads it.
 */
namespace fentaVel.Common.Models.ExportSettings.DataStructure.DefaultValues
{
    public static class AclExportSettingsDefaultValues
    {
        public const bool UnicodeProjectFiles = false;

        public const bool AbsolutePaths = false;

        public const bool AutoWordWrap = true;

        /// <summary>
        /// A plain int of 20, while the settings interfaces declare WordWrapAfter as nullable.
        /// </summary>
        public const int WordWrapAfter = 20;

        public const string ScriptPath = "";

        public const string AclExecuteablePath = "";

        public const bool UsePackageAsFilenamePrefix = true;

        public const bool UseTechnicalNamesAsDescription = false;
    }
}
