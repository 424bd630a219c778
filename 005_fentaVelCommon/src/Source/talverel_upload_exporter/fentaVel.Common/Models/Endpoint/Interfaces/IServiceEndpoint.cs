/*
 * Mutable service endpoint settings: connection security, host, two separate ports for API and
 * messaging, and a switch for the revocation list check.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Endpoint.Interfaces
{
    public interface IServiceEndpoint : IObject, IEquatable<IServiceEndpoint>, IConvertibleMutable<IServiceEndpointSnapshot, IServiceEndpoint>
    {
        EServiceConnectionSecurity ConnectionSecurity { get; set; }

        string Host { get; set; }

        int ApiPort { get; set; }

        int MessagingPort { get; set; }

        bool DisableRevocationListCheck { get; set; }

    }
}
