using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    /// <summary>
    /// Interface defining a mutable mapping between a MsSql database and a SAP connection <br /><br />
    /// !!IMPORTANT!!: The serialization of this object must be unique!
    /// </summary>
    public interface IMsSqlDatabaseToSapConnectionMapping :
        IMsSqlManagementObject,
        IContraVarianceConvertibleMutable<IMsSqlDatabaseToSapConnectionMappingSnapshot>
    {
        /// <summary>
        /// Id of the mssql server instance in the corresponding table
        /// </summary>
        Guid MsSqlServerId { get; }

        /// <summary>
        /// Id of the sap server instance in the corresponding table
        /// </summary>
        Guid SapConnectionId { get; }

        /// <summary>
        /// Database
        /// </summary>
        string Database { get; }
    }
}
