/*
 * Read-only SQL Server login by username and password. It extends
 * IMsSqlServerAuthentificationSnapshot, so it can be used wherever a general authentication
 * snapshot is expected.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification
{
    public interface IMsSqlServerSqlServerAuthentificationSnapshot : IEquatable<IMsSqlServerSqlServerAuthentificationSnapshot>,
                                                                     IMsSqlServerAuthentificationSnapshot,
                                                                     IConvertibleImmutable<IMsSqlServerSqlServerAuthentificationSnapshot, IMsSqlServerSqlServerAuthentification>
    {
        string Username { get; }
        string Password { get; }
    }
}
