/*
 * Read-only counterpart of the mutable master data. Its constructor copies the four shared
 * options, and every property is get-only, so later edits to the source object do not show here.
 */
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.ExportSettings.DataStructure;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Base
{
    internal abstract class BaseExportSettingsMasterDataSnapshot : BaseValidatableObjectSnapshot, IExportSettingsMasterDataSnapshot
    {
        public abstract ETargetFormat TargetFormatType { get; }
        /// <summary>
        /// Converts back through an out parameter typed as the data-structure interface.
        /// </summary>
        public abstract void ToMutableObject(out IExportSettingsDataStructure mutableObject);

        protected BaseExportSettingsMasterDataSnapshot(IExportSettingsMasterData obj) : base(obj)
        {
            PrefixTableName = obj.PrefixTableName;
            PrefixSystemField = obj.PrefixSystemField;
            Unicode = obj.Unicode;
            StringTrimPolicy = obj.StringTrimPolicy;
        }

        public bool PrefixTableName { get; }

        public bool PrefixSystemField { get; }

        public bool Unicode { get; }

        public EStringTrimPolicy StringTrimPolicy { get; }
    }
}
