/*
 * Declares no members. It is the snapshot of MS SQL Server export settings, built on the general
 * settings snapshot and the MS SQL Server data structure snapshot, and names the mutable settings
 * as target of both conversion interfaces.
 */
using System;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface IMsSqlServerExportSettingsSnapshot : IEquatable<IMsSqlServerExportSettingsSnapshot>, IExportSettingsSnapshot, IMsSqlServerExportSettingsDataStructureSnapshot, 
    IContraVarianceConvertibleImmutable<IMsSqlServerExportSettings>, IConvertibleImmutable<IMsSqlServerExportSettingsSnapshot, IMsSqlServerExportSettings>
{
}
