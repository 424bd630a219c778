/*
 * Mutable settings for reaching an AX database: its name, host, port and credentials, an Oracle
 * flag, a repository path, and whether existing tables are overwritten. IConvertibleMutable pairs
 * it with IAxDbConnectionSnapshot.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxDbConnection : IEquatable<IAxDbConnection>,
                                       IAxObject,
                                       IConvertibleMutable<IAxDbConnectionSnapshot, IAxDbConnection>
    {
        string Database { get; set; }
        bool IsOracle { get; set; }
        string Repository { get; set; }
        string Server { get; set; }
        string Port { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        bool OverwriteExistingTables { get; set; }
    }
}
