/*
 * An immutable snapshot of a service endpoint, equatable and convertible back to the mutable
 * endpoint.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Endpoint.Interfaces
{
    public interface IServiceEndpointSnapshot : IImmutableObject, IEquatable<IServiceEndpointSnapshot>, IConvertibleImmutable<IServiceEndpointSnapshot, IServiceEndpoint>
    {
        EServiceConnectionSecurity ConnectionSecurity { get; }

        string Host { get; }

        int ApiPort { get; }

        int MessagingPort { get; }

        bool DisableRevocationListCheck { get; }

        /// <summary>
        /// Declared alongside IEquatable's Equals, so implementations choose how this content
        /// comparison differs from it.
        /// </summary>
        bool IsContentEqualWith(IServiceEndpointSnapshot other);
    }
}
