using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification;
using System;
using System.Collections.Generic;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Helper
{
    /// <summary>
    /// Helper class for mssql management
    /// </summary>
    public static class MsSqlManagementHelper
    {
        /// <summary>
        /// Creates a connection string for the given mssql server connection data
        /// </summary>
        /// <param name="connectionData">Connection data to use</param>
        /// <returns>Returns a connection string to use</returns>
        public static string CreateConnectionString(IMsSqlServerConnectionDataSnapshot connectionData)
        {
            if (connectionData == null)
            {
                throw new ArgumentException();
            }

            return BuildConnectionString(connectionData, null);
        }

        /// <summary>
        /// Creates a connection string for the given mssql server connection data
        /// </summary>
        /// <param name="connectionData">Connection data to use</param>
        /// <param name="database">Database to use</param>
        /// <returns>Returns a connection string to use</returns>
        public static string CreateConnectionString(IMsSqlServerConnectionDataSnapshot connectionData, string database)
        {
            if (connectionData == null)
            {
                throw new ArgumentException();
            }

            if (string.IsNullOrWhiteSpace(database))
            {
                throw new ArgumentException();
            }

            return BuildConnectionString(connectionData, database);
        }

        /// <summary>
        /// Builds the connection string
        /// </summary>
        /// <param name="connectionData">Connection data to build the string from</param>
        /// <param name="database">Database to set as the initial catalog</param>
        /// <returns>Returns the new connection string</returns>
        private static string BuildConnectionString(IMsSqlServerConnectionDataSnapshot connectionData, string database)
        {
            var connectionParts = new List<string>
            {
                "Data Source=" + QuoteValue(connectionData.ServerAddress),
            };

            // Assuming there are only two types
            if (connectionData.Authentification.AuthentificationType == EMsSqlServerAuthentification.Windows)
            {
                connectionParts.Add("Integrated Security=SSPI");
            }
            else
            {
                // Guaranteed cast
                var auth = (IMsSqlServerSqlServerAuthentificationSnapshot)connectionData.Authentification;

                connectionParts.Add("User ID=" + QuoteValue(auth.Username));
                connectionParts.Add("Password=" + QuoteValue(auth.Password));
            }

            if (!string.IsNullOrWhiteSpace(database))
            {
                connectionParts.Add("Initial Catalog=" + QuoteValue(database));
            }

            return string.Join(";", connectionParts);
        }

        /// <summary>
        /// Encloses a connection string value in single quotes, doubling contained single quotes
        /// </summary>
        /// <param name="value">Value to quote</param>
        /// <returns>Returns the quoted value</returns>
        private static string QuoteValue(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
