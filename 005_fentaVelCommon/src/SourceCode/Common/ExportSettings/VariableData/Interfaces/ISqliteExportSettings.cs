/*
 * Declares no members of its own. It is SQLite export settings built on IFileExportSettings and
 * the SQLite data structure, equatable with its own type and linked to its snapshot through both
 * conversion interfaces.
 */
using System;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface ISqliteExportSettings : IEquatable<ISqliteExportSettings>, IFileExportSettings, ISqliteExportSettingsDataStructure, 
    IContraVarianceConvertibleMutable<ISqliteExportSettingsSnapshot>, IConvertibleMutable<ISqliteExportSettingsSnapshot, ISqliteExportSettings>
{
}
