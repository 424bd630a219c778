/*
 * A get-only snapshot of the AuditExchange export settings, holding only UseSidSuffix and built on
 * the general export settings snapshot.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface IAuditExchangeExportSettingsDataStructureSnapshot : IExportSettingsDataStructureSnapshot, IImmutableObject
    {
        bool UseSidSuffix { get; }
    }
}
