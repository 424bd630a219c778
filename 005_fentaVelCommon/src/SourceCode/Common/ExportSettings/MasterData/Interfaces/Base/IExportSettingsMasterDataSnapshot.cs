/*
 * Immutable base for export settings master data, which carries the snapshot data structure and
 * names the mutable data structure as its conversion target. It declares no members.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.MasterData.Interfaces.Base;

public interface IExportSettingsMasterDataSnapshot : IImmutableObject, IExportSettingsDataStructureSnapshot,
    IContraVarianceConvertibleImmutable<IExportSettingsDataStructure>
{
}
