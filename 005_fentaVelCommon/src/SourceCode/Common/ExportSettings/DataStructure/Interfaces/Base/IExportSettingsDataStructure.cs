/*
 * Mutable contract for the layout flags shared by export settings. It extends IObject, so each
 * instance also carries a settable ObjectId and lookup by ObjectId.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base
{
    public interface IExportSettingsDataStructure : IObject
    {
        bool PrefixTableName { get; set; }
        bool PrefixSystemField { get; set; }
        bool Unicode { get; set; }
        /// <summary>
        /// Getter only, unlike the other members, so code holding this interface cannot change the
        /// target format.
        /// </summary>
        ETargetFormat TargetFormatType { get; }
        EStringTrimPolicy StringTrimPolicy { get; set; }
    }
}
