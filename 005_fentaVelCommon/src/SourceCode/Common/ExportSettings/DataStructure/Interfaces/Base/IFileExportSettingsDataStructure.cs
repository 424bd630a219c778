/*
 * Marks file-based export settings data structures and adds no members to
 * IExportSettingsDataStructure.
 */
namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base
{
    public interface IFileExportSettingsDataStructure : IExportSettingsDataStructure
    {
    }
}
