/*
 * Mutable SQL Server connection: a name from INameProperty, a server address and an authentication
 * object. Authentification is typed by the base interface, so it can hold any authentication kind,
 * such as the username-and-password one.
 */
using System;
using fentaVel.Common.Data.Properties;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    public interface IMsSqlServerConnectionData : IEquatable<IMsSqlServerConnectionData>,
                                                  IMsSqlManagementObject,
                                                  INameProperty,
                                                  IConvertibleMutable<IMsSqlServerConnectionDataSnapshot, IMsSqlServerConnectionData>
    {
        string ServerAddress { get; set; }

        IMsSqlServerAuthentification Authentification { get; set; }
    }
}
