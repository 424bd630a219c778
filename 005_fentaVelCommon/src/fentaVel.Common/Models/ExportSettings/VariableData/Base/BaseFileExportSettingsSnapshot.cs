/*
 * Snapshot counterpart of BaseFileExportSettings. Beyond the shared fields, it captures the
 * DestinationFolder reference as it stands when the snapshot is taken. ToMutableObject converts it
 * back into the file-level mutable form.
 */
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Base
{
    internal abstract class BaseFileExportSettingsSnapshot : BaseExportSettingsSnapshot, IFileExportSettingsSnapshot
    {
        protected BaseFileExportSettingsSnapshot(IFileExportSettings settings) : base(settings)
        {
            // Assigns the same directory snapshot reference; no new directory object is created
            // here.
            this.DestinationFolder = settings.DestinationFolder;
        }

        public IDownloadDirectorySnapshot DestinationFolder { get; }

        public abstract void ToMutableObject(out IFileExportSettings mutableObject);
    }
}
