/*
 * Mutable Acl export settings built on the file export settings, with switches for project files,
 * paths, word wrap, filename prefix and descriptions.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface IAclExportSettingsDataStructure : IFileExportSettingsDataStructure, IObject
    {
        bool UnicodeProjectFiles { get; set; }

        bool AbsolutePaths { get; set; }

        bool AutoWordWrap { get; set; }

        /// <summary>
        /// Nullable, unlike the const default of 20, so null is a legal value here.
        /// </summary>
        int? WordWrapAfter { get; set; }

        bool UsePackageAsFilenamePrefix { get; set; }

        bool UseTechnicalNamesAsDescription { get; set; }
    }
}
