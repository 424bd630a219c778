/*
 * Read-only base for file-based export settings, with a get-only destination folder snapshot. It
 * converts back to IFileExportSettings only through the out parameter form of ToMutableObject.
 */
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;

public interface IFileExportSettingsSnapshot : IExportSettingsSnapshot, IFileExportSettingsDataStructureSnapshot, 
    IContraVarianceConvertibleImmutable<IFileExportSettings>
{
    IDownloadDirectorySnapshot DestinationFolder { get; }
}
