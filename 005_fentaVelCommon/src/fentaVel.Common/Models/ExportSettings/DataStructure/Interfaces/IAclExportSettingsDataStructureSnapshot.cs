/*
 * A get-only counterpart of the Acl export settings, built on the file export settings snapshot
 * and marked immutable.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface IAclExportSettingsDataStructureSnapshot : IFileExportSettingsDataStructureSnapshot, IImmutableObject
    {
        bool UnicodeProjectFiles { get; }

        bool AbsolutePaths { get; }

        bool AutoWordWrap { get; }

        /// <summary>
        /// Nullable here as well, so readers must handle a missing value.
        /// </summary>
        int? WordWrapAfter { get; }

        bool UsePackageAsFilenamePrefix { get; }

        bool UseTechnicalNamesAsDescription { get; }
    }
}
