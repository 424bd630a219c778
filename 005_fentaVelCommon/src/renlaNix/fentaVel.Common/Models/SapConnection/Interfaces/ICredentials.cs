/*
 * Mutable credential for a connection: owner, global flag, client, language, test table name, and
 * a details object that is either username/password or SNC. It can also validate itself.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface ICredentials : IConnectionObject, IValidatableObject,
        IConvertibleMutable<ICredentialsSnapshot, ICredentials>,
        IEquatable<ICredentials>
    {
        Guid OwnerId { get; set; }
        bool IsGlobal { get; set; }
        string TestDownloadTablename { get; set; }
        string Client { get; set; }
        string Language { get; set; }

        ICredentialsDetails CredentialsDetails { get; set; }
    }
}
