/*
 * Mutable mapping from a SQL Server database name to an SAP connection. The server and the SAP
 * connection are referenced by Guid, not by object.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    public interface IMsSqlDatabaseToSapConnectionMapping : IEquatable<IMsSqlDatabaseToSapConnectionMapping>,
                                                            IMsSqlManagementObject,
                                                            IConvertibleMutable<IMsSqlDatabaseToSapConnectionMappingSnapshot, IMsSqlDatabaseToSapConnectionMapping>
    {
        Guid MsSqlServerId { get; set; }
        Guid SapConnectionId { get; set; }
        string Database { get; set; }
    }
}
