using fentaVel.Common.Data.Comparer.Base;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification;
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    /// <summary>
    /// Defines the behavior of a mutable Authentification for a Sql server <br /><br />
    /// !!IMPORTANT!!: The serialization of this object must be unique!
    /// </summary>
    public interface IMsSqlServerAuthentification :
        IMsSqlManagementObject,
        IContraVarianceConvertibleMutable<IMsSqlServerAuthentificationSnapshot>
    {
        /// <summary>
        /// Type of the Authentification
        /// </summary>
        EMsSqlServerAuthentification AuthentificationType { get; }
    }

    /// <summary>
    /// Defines the behavior of an immutable Authentification for a Sql server
    /// </summary>
    public interface IMsSqlServerAuthentificationSnapshot :
        IMsSqlManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IMsSqlServerAuthentification>
    {
        /// <summary>
        /// Type of the Authentification
        /// </summary>
        EMsSqlServerAuthentification AuthentificationType { get; }
    }
}
