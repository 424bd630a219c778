/*
 * Fallback values for an AX database connection, all compile-time constants: the database name,
 * repository path, host, port, credentials and a flag for overwriting existing tables.
 */
namespace fentaVel.Common.Models.Datasinks.Ax.DefaultValues
{
    public static class AxDbConnectionDefaultValues
    {
        public const string Database = "AclAuditExchangeDB";
        public const bool IsOracle = false;
        public const string Repository = @"C:\ACL\Data\repository\datafiles";
        public const string Server = "localhost";
        public const string Port = "5432";
        public const string Username = "";
        public const string Password = "";
        public const bool OverrideExistingTables = true;
    }
}
