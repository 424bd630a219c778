/*
 * Extension methods that let a connection-data snapshot build its own connection string by
 * forwarding to MsSqlManagementHelper. Calling them on a null snapshot still reaches the helper,
 * which throws ArgumentException.
 */
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Helper;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Extensions
{
    /// <summary>
    /// Extension class for MsSqlManagementHelper functions
    /// </summary>
    public static class MsSqlManagementHelperExtension
    {
        /// <summary>
        /// <see cref="MsSqlManagementHelper.CreateConnectionString(IMsSqlServerConnectionDataSnapshot)"/>
        /// </summary>
        public static string CreateConnectionString(this IMsSqlServerConnectionDataSnapshot connectionData)
        {
            // The result has no Initial Catalog part, so the server's default database applies.
            return MsSqlManagementHelper.CreateConnectionString(connectionData);
        }

        /// <summary>
        /// <see cref="MsSqlManagementHelper.CreateConnectionString(IMsSqlServerConnectionDataSnapshot, string)"/>
        /// </summary>
        public static string CreateConnectionString(this IMsSqlServerConnectionDataSnapshot connectionData, string database)
        {
            // A null or whitespace database throws ArgumentException; otherwise the name is added
            // as a single-quoted Initial Catalog.
            return MsSqlManagementHelper.CreateConnectionString(connectionData, database);
        }
    }
}
