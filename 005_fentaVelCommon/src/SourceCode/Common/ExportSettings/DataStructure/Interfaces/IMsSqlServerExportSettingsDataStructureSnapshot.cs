/*
 * Read-only export layout settings for the MsSqlServer target. It adds four flags and a schema
 * name string to the five members of the base snapshot.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface IMsSqlServerExportSettingsDataStructureSnapshot : IExportSettingsDataStructureSnapshot
    {
        bool InitialDownload { get; }
        bool UsePrimaryKeysOfSap { get; }
        bool WriteProgressToDatabase { get; }
        bool UseIntForDates { get; }
        string SchemaName { get; }
    }
}
