/*
 * Mutable pairing of a SQL Server connection with the database mapped to an SAP connection. Both
 * members are snapshot types, so this object swaps them whole rather than editing them.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    public interface IMsSqlServerConnectionInfoOfSapConnection : IEquatable<IMsSqlServerConnectionInfoOfSapConnection>,
                                                                 IMsSqlManagementObject,
                                                                 IConvertibleMutable<IMsSqlServerConnectionInfoOfSapConnectionSnapshot, IMsSqlServerConnectionInfoOfSapConnection>
    {
        IMsSqlServerConnectionDataSnapshot SqlServerConnectionData { get; set; }

        IMsSqlDatabaseToSapConnectionMappingSnapshot SqlServerDatabase { get; set; }
    }
}
