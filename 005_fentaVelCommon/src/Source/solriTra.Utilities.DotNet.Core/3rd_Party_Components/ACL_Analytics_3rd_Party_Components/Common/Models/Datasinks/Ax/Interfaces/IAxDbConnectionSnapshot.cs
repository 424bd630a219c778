/*
 * Read-only shape of an AX database connection. It mirrors every property of IAxDbConnection with
 * getters only and links back to it through IConvertibleImmutable, so none of these values can be
 * changed through this interface.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxDbConnectionSnapshot : IEquatable<IAxDbConnectionSnapshot>,
                                               IAxObjectSnapshot,
                                               IConvertibleImmutable<IAxDbConnectionSnapshot, IAxDbConnection>
    {
        string Database { get; }
        bool IsOracle { get; }
        string Repository { get; }
        string Server { get; }
        string Port { get; }
        string Username { get; }
        string Password { get; }
        bool OverwriteExistingTables { get; }
    }
}
