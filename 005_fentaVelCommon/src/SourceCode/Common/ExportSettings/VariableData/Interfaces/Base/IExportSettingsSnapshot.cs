/*
 * Immutable base for variable export settings, which carries the snapshot data structure and names
 * IExportSettings as its conversion target.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;

public interface IExportSettingsSnapshot : IImmutableObject, IExportSettingsDataStructureSnapshot,
    IContraVarianceConvertibleImmutable<IExportSettings>
{
}
