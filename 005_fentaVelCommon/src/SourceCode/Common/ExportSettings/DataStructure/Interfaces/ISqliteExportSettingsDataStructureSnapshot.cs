/*
 * Read-only Sqlite layout that exposes the two Sqlite flags as getters, on top of the file-export
 * snapshot contract.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface ISqliteExportSettingsDataStructureSnapshot : IFileExportSettingsDataStructureSnapshot
    {
        bool TrimValues { get; }
        bool MergeToOneDatabase { get; }
    }
}
