/*
 * A get-only snapshot of the CSV export settings, built on the file export settings snapshot and
 * marked immutable.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface ICsvExportSettingsDataStructureSnapshot : IFileExportSettingsDataStructureSnapshot, IImmutableObject
    {
        bool CsvHeader { get; }

        bool UseFieldDescriptionAsHeader { get; }

        bool UsePackageAsFilenamePrefix { get; }

        /// <summary>
        /// The same string type as the mutable separator setting.
        /// </summary>
        string FieldSeparator { get; }
    }
}
