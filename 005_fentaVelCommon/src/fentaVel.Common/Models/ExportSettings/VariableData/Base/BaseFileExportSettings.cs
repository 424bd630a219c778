/*
 * Mutable base for export formats that write files. It adds a DestinationFolder to the shared
 * export settings. The folder starts null on a fresh instance, and FileExportSettingsValidator
 * rejects it until it is set.
 */
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Base
{
    internal abstract class BaseFileExportSettings : BaseExportSettings, IFileExportSettings
    {
        protected BaseFileExportSettings(Guid objectId) : base(objectId)
        {

        }

        protected BaseFileExportSettings(IFileExportSettingsSnapshot snapshot) : base(snapshot)
        {
            this.DestinationFolder = snapshot.DestinationFolder;
        }

        /// <summary>
        /// Held as a directory snapshot rather than a mutable object, so the settings object and
        /// its snapshots can share the same folder reference.
        /// </summary>
        public IDownloadDirectorySnapshot DestinationFolder { get; set; }

        public abstract void ToImmutable(out IFileExportSettingsSnapshot immutable);
    }
}
