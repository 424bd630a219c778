/*
 * Mutable AuditExchange export settings holding only UseSidSuffix, built on the general rather
 * than the file export settings.
 */
using fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces.Base;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.DataStructure.Interfaces
{
    public interface IAuditExchangeExportSettingsDataStructure : IExportSettingsDataStructure, IObject
    {
        bool UseSidSuffix { get; set; }
    }
}
