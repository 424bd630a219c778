/*
 * Read-only counterpart of IAxApiConnection: the same server and port strings without setters,
 * tied back to the mutable type through IConvertibleImmutable.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxApiConnectionSnapshot : IEquatable<IAxApiConnectionSnapshot>,
                                                IAxObjectSnapshot,
                                                IConvertibleImmutable<IAxApiConnectionSnapshot, IAxApiConnection>
    {
        string Server { get; }
        string Port { get; }
    }
}
