/*
 * Base for file-based master data. Both constructors only pass through, so new objects get the
 * same defaults as the general base, and copies take the same four values.
 */
using System;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Base
{
    internal abstract class BaseFileExportSettingsMasterData : BaseExportSettingsMasterData, IFileExportSettingsMasterData
    {
        protected BaseFileExportSettingsMasterData(Guid objectId) : base(objectId)
        {
        }

        protected BaseFileExportSettingsMasterData(IFileExportSettingsMasterDataSnapshot snapshot) : base(snapshot)
        {
        }
    }
}
