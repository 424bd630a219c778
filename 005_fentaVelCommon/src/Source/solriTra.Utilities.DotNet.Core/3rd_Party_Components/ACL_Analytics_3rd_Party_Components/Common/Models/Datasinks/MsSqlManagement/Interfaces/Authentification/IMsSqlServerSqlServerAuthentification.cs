/*
 * Mutable SQL Server login by username and password, one kind of IMsSqlServerAuthentification. It
 * can also be compared with IEquatable and converted to its own snapshot type.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification
{
    public interface IMsSqlServerSqlServerAuthentification : IEquatable<IMsSqlServerSqlServerAuthentification>,
                                                              IMsSqlServerAuthentification,
                                                              IConvertibleMutable<IMsSqlServerSqlServerAuthentificationSnapshot, IMsSqlServerSqlServerAuthentification>
    {
        string Username { get; set; }
        string Password { get; set; }
    }
}
