/*
 * Read-only AX endpoint whose nested connections and export settings are snapshots rather than
 * mutable objects.
 */
using System;
using fentaVel.Common.Models.ExportSettings.MasterData.Interfaces;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxEndpointSnapshot : IEquatable<IAxEndpointSnapshot>,
                                           IAxObjectSnapshot,
                                           IConvertibleImmutable<IAxEndpointSnapshot, IAxEndpoint>
    {
        string Description { get; }
        IAxDbConnectionSnapshot AxDbConnection { get; }
        IAxApiConnectionSnapshot AxApiConnection { get; }
        IAuditExchangeExportSettingsMasterDataSnapshot ExportSettings { get; }

        /// <summary>
        /// Produces an IAxTestCaseSnapshot, whose database and API members have the same snapshot
        /// types as this endpoint's connections.
        /// </summary>
        IAxTestCaseSnapshot ToTestCase();
    }
}
