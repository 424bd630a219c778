/*
 * Mutable AX API connection that keeps server and port as strings. IConvertibleMutable pairs it
 * with IAxApiConnectionSnapshot, and IEquatable lets two instances be compared.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    public interface IAxApiConnection : IEquatable<IAxApiConnection>,
                                        IAxObject,
                                        IConvertibleMutable<IAxApiConnectionSnapshot, IAxApiConnection>
    {
        string Server { get; set; }
        string Port { get; set; }
    }
}
