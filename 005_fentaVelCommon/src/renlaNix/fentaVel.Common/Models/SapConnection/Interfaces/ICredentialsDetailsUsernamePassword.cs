/*
 * Mutable credential details holding a username and password;
 * ECredentialsDetailsType.UsernamePassword names this kind.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface ICredentialsDetailsUsernamePassword : ICredentialsDetails,
        IConvertibleMutable<ICredentialsDetailsUsernamePasswordSnapshot, ICredentialsDetailsUsernamePassword>,
        IEquatable<ICredentialsDetailsUsernamePassword>
    {
        string Username { get; set; }
        string Password { get; set; }
    }
}
