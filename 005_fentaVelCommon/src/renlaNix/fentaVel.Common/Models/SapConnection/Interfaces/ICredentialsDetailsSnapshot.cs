/*
 * Immutable base for credential details. It offers a short description, a content comparison and a
 * clone method, and Type gives the concrete kind.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface ICredentialsDetailsSnapshot : IConnectionObjectSnapshot,
        IContraVarianceConvertibleImmutable<ICredentialsDetails>
    {
        ECredentialsDetailsType Type { get; }
        string ShortDescription { get; }

        bool IsContentEqualWith(ICredentialsDetailsSnapshot other);
        ICredentialsDetailsSnapshot CloneWithNewIds();
    }
}
