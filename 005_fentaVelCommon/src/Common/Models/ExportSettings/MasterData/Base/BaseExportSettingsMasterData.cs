/*
 * Mutable base for master-data export settings. It holds four options shared by every format. A
 * new object gets the defaults set in the Guid constructor. The snapshot constructor instead
 * copies all four values from an existing snapshot. Subclasses supply the target format and the
 * conversion to an immutable snapshot.
 */
using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.ExportSettings.DataStructure;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Base
{
    internal abstract class BaseExportSettingsMasterData : BaseValidatableObject, IExportSettingsMasterData
    {
        public abstract ETargetFormat TargetFormatType { get; }
        /// <summary>
        /// Returns the snapshot through an out parameter typed as the data-structure snapshot
        /// interface.
        /// </summary>
        public abstract void ToImmutable(out IExportSettingsDataStructureSnapshot immutable);

        protected BaseExportSettingsMasterData(Guid objectId) : base(objectId)
        {
            // These are the defaults for a new object: table prefix on, system-field prefix off,
            // Unicode off, and trailing whitespace trimmed.
            PrefixTableName = true;
            PrefixSystemField = false;
            Unicode = false;
            StringTrimPolicy = EStringTrimPolicy.TrimEnd;
        }

        protected BaseExportSettingsMasterData(IExportSettingsMasterDataSnapshot snapshot) : base(snapshot)
        {
            // These values are copied from the snapshot, so a round trip keeps the settings
            // instead of falling back to the defaults.
            PrefixTableName = snapshot.PrefixTableName;
            PrefixSystemField = snapshot.PrefixSystemField;
            Unicode = snapshot.Unicode;
            StringTrimPolicy = snapshot.StringTrimPolicy;
        }
        public bool PrefixTableName { get; set; }

        public bool PrefixSystemField { get; set; }

        public bool Unicode { get; set; }

        public EStringTrimPolicy StringTrimPolicy { get; set; }
    }
}
