/*
 * Mutable audit exchange export settings that hold a list of SAP audit exchange mappings. Through
 * this interface the mappings are read from AxMappings and added in batches with Add. ToImmutable
 * yields IAuditExchangeExportSettingsSnapshot, directly or through an out parameter. Comparison is
 * by value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces;
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface IAuditExchangeExportSettings : IEquatable<IAuditExchangeExportSettings>, IExportSettings, IAuditExchangeExportSettingsDataStructure, 
    IContraVarianceConvertibleMutable<IAuditExchangeExportSettingsSnapshot>, IConvertibleMutable<IAuditExchangeExportSettingsSnapshot, IAuditExchangeExportSettings>
{
    /// <summary>
    /// Read-only view, so callers of this interface change the list only through Add.
    /// </summary>
    ReadOnlyCollection<ISapAuditExchangeMapping> AxMappings { get; }
    /// <summary>
    /// Takes a whole list at once; this interface declares no single-item add or remove.
    /// </summary>
    void Add(IList<ISapAuditExchangeMapping> mappings);
}
