/*
 * Read-only SQL Server connection with an immutable name, a server address and an authentication
 * snapshot. The snapshot is typed by the base interface, so its AuthentificationType shows which
 * kind it holds.
 */
using System;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    public interface IMsSqlServerConnectionDataSnapshot : IEquatable<IMsSqlServerConnectionDataSnapshot>,
                                                          IMsSqlManagementObjectSnapshot,
                                                          IImmutableNameProperty,
                                                          IConvertibleImmutable<IMsSqlServerConnectionDataSnapshot, IMsSqlServerConnectionData>
    {
        string ServerAddress { get; }

        IMsSqlServerAuthentificationSnapshot Authentification { get; }
    }
}
