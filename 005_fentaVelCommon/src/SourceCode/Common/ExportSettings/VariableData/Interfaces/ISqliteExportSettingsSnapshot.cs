/*
 * Declares no members. It is the snapshot of SQLite export settings, built on the file export
 * settings snapshot and the SQLite data structure snapshot, and names the mutable settings as
 * target of both conversion interfaces.
 */
using System;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface ISqliteExportSettingsSnapshot : IEquatable<ISqliteExportSettingsSnapshot>, IFileExportSettingsSnapshot, ISqliteExportSettingsDataStructureSnapshot, 
    IContraVarianceConvertibleImmutable<ISqliteExportSettings>, IConvertibleImmutable<ISqliteExportSettingsSnapshot, ISqliteExportSettings>
{
}
