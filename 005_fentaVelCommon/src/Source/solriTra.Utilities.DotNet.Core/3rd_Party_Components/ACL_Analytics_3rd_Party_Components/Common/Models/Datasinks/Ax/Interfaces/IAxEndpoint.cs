/*
 * Mutable AX endpoint that bundles a description, a database connection, an API connection and
 * audit-exchange export settings. Each nested member is also a mutable interface with its own
 * snapshot type.
 */
using System;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxEndpoint : IEquatable<IAxEndpoint>,
                                   IAxObject,
                                   IConvertibleMutable<IAxEndpointSnapshot, IAxEndpoint>
    {
        string Description { get; set; }
        IAxDbConnection AxDbConnection { get; set; }
        IAxApiConnection AxApiConnection { get; set; }
        IAuditExchangeExportSettingsMasterData ExportSettings { get; set; }
    }
}
