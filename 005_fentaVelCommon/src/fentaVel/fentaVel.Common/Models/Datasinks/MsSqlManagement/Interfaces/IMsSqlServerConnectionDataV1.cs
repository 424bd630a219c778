using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    /// <summary>
    /// Describes the data required to connect to an sql server of a given implementation and version <br /><br />
    /// !!IMPORTANT!!: The serialization of this object must be unique!
    /// </summary>
    public interface IMsSqlServerConnectionData :
        IMutableDependencyObjectBase<IMsSqlServerConnectionDataSnapshot>,
        IMsSqlManagementObject,
        IContraVarianceConvertibleMutable<IMsSqlServerConnectionDataSnapshot>
    {
        /// <summary>
        /// Name of the connection
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Network address of the server to connect to (for example the ip or domain)
        /// </summary>
        string ServerAddress { get; }

        /// <summary>
        /// The given Authentification
        /// </summary>
        IMsSqlServerAuthentification Authentification { get; }
    }

    /// <summary>
    /// Describes the data required to connect to an sql server of a given implementation and version
    /// </summary>
    public interface IMsSqlServerConnectionDataSnapshot :
        IImmutableDependencyObjectBase<IMsSqlServerConnectionData>,
        IMsSqlManagementObjectSnapshot,
        IContraVarianceConvertibleImmutable<IMsSqlServerConnectionData>
    {
        /// <summary>
        /// Name of the connection
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Network address of the server to connect to (for example the ip or domain)
        /// </summary>
        string ServerAddress { get; }

        /// <summary>
        /// The given Authentification
        /// </summary>
        IMsSqlServerAuthentificationSnapshot Authentification { get; }
    }
}
