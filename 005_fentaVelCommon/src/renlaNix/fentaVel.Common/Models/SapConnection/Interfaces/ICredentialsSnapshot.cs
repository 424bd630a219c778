/*
 * Immutable credential whose details are themselves a snapshot. Besides owner, global flag, client
 * and language, it offers a short description, a per-user usage check, a content comparison and a
 * clone.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface ICredentialsSnapshot : IConnectionObjectSnapshot,
        IConvertibleImmutable<ICredentialsSnapshot, ICredentials>,
        IEquatable<ICredentialsSnapshot>
    {
        Guid OwnerId { get; }
        bool IsGlobal { get; }
        string TestDownloadTablename { get; }
        string Client { get; }
        string Language { get; }
        string ShortDescription { get; }

        ICredentialsDetailsSnapshot CredentialsDetails { get; }

        bool CanBeUsedBy(Guid userId);
        bool IsContentEqualWith(ICredentialsSnapshot other);
        ICredentialsSnapshot CloneWithNewIds();
    }
}
