/*
 * Read-only counterpart of IExportSettingsDataStructure, with the same five members as getters. It
 * is based on IImmutableObject, whose ObjectId is get-only.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base
{
    public interface IExportSettingsDataStructureSnapshot : IImmutableObject
    {
        bool PrefixTableName { get; }
        bool PrefixSystemField { get; }
        bool Unicode { get; }
        ETargetFormat TargetFormatType { get; }
        EStringTrimPolicy StringTrimPolicy { get; }
    }
}
