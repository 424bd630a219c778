/*
 * Read-only audit exchange export settings. The mappings are exposed as a read-only collection of
 * mapping snapshots, not the mutable mappings of IAuditExchangeExportSettings. ToMutableObject
 * returns that mutable settings type, directly or through an out parameter. Comparison is by
 * value.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface IAuditExchangeExportSettingsSnapshot : IEquatable<IAuditExchangeExportSettingsSnapshot>, IExportSettingsSnapshot, IAuditExchangeExportSettingsDataStructureSnapshot, 
    IContraVarianceConvertibleImmutable<IAuditExchangeExportSettings>, IConvertibleImmutable<IAuditExchangeExportSettingsSnapshot, IAuditExchangeExportSettings>
{
    ReadOnlyCollection<ISapAuditExchangeMappingSnapshot> AxMappings { get; }
}
