/*
 * Read-only file-based variant. Its constructor only forwards to the general snapshot, which
 * copies the shared options.
 */
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Base
{
    internal abstract class BaseFileExportSettingsMasterDataSnapshot : BaseExportSettingsMasterDataSnapshot, IFileExportSettingsMasterDataSnapshot
    {
        protected BaseFileExportSettingsMasterDataSnapshot(IFileExportSettingsMasterData obj) : base(obj)
        {
        }
    }
}
