/*
 * Read-only mapping of a SQL Server database to an SAP connection. Both ends are given by Guid and
 * the database by name.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    public interface IMsSqlDatabaseToSapConnectionMappingSnapshot : IEquatable<IMsSqlDatabaseToSapConnectionMappingSnapshot>,
                                                                    IMsSqlManagementObjectSnapshot,
                                                                    IConvertibleImmutable<IMsSqlDatabaseToSapConnectionMappingSnapshot, IMsSqlDatabaseToSapConnectionMapping>
    {
        Guid MsSqlServerId { get; }
        Guid SapConnectionId { get; }
        string Database { get; }
    }
}
