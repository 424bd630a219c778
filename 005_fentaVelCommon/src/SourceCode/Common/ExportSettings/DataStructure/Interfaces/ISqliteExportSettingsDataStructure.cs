/*
 * Mutable Sqlite export layout that adds two settable flags to the file-export data structure
 * contract it extends.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;

public interface ISqliteExportSettingsDataStructure : IFileExportSettingsDataStructure
{
    bool TrimValues { get; set; }
    bool MergeToOneDatabase { get; set; }
}
