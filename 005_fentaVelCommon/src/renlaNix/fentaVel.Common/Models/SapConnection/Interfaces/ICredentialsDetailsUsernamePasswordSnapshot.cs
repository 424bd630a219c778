/*
 * Read-only username and password details that convert back to the mutable form and compare
 * through IEquatable.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface ICredentialsDetailsUsernamePasswordSnapshot : ICredentialsDetailsSnapshot,
        IConvertibleImmutable<ICredentialsDetailsUsernamePasswordSnapshot, ICredentialsDetailsUsernamePassword>,
        IEquatable<ICredentialsDetailsUsernamePasswordSnapshot>
    {
        string Username { get; }
        string Password { get; }
    }
}
