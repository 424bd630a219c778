/*
 * Snapshot counterpart for file-based export settings data structures, adding no members.
 */
namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base
{
    public interface IFileExportSettingsDataStructureSnapshot : IExportSettingsDataStructureSnapshot
    {
    }
}
