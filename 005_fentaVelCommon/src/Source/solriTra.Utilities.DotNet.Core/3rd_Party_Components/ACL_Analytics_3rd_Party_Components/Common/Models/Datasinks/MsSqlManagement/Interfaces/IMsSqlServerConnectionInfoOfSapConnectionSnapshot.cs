/*
 * Read-only pairing of a SQL Server connection and its SAP-mapped database.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    public interface IMsSqlServerConnectionInfoOfSapConnectionSnapshot : IEquatable<IMsSqlServerConnectionInfoOfSapConnectionSnapshot>,
                                                                         IMsSqlManagementObjectSnapshot,
                                                                         IConvertibleImmutable<IMsSqlServerConnectionInfoOfSapConnectionSnapshot, IMsSqlServerConnectionInfoOfSapConnection>
    {
        IMsSqlServerConnectionDataSnapshot SqlServerConnectionData { get; }

        IMsSqlDatabaseToSapConnectionMappingSnapshot SqlServerDatabase { get; }

        /// <summary>
        /// Returns a SQL Server connection string. The server address and authentication sit in
        /// SqlServerConnectionData, and the database name sits in SqlServerDatabase.
        /// </summary>
        string GetSqlServerConnectionString();
    }
}
