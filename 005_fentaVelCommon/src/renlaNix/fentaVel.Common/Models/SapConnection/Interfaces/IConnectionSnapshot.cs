/*
 * Immutable view of a connection, the counterpart of IConnection, with credentials exposed as a
 * read-only collection. Changes go through methods that return an IConnectionSnapshot instead of
 * setting properties. These methods narrow the view to one user's credentials, add a single
 * credential, or remove a user's credentials and hand the removed ones back through an out
 * parameter. Besides IEquatable, two content comparisons exist: one that can leave credentials
 * out, and one limited to privacy protection settings.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface IConnectionSnapshot : IConnectionObjectSnapshot,
        IConvertibleImmutable<IConnectionSnapshot, IConnection>,
        IEquatable<IConnectionSnapshot>
    {
        EConnectionType ConnectionType { get; }
        string Description { get; }
        bool IsLoadBalancing { get; }
        string ServerName { get; }
        string SystemNumber { get; }
        string LogonGroup { get; }
        string Sid { get; }
        string SapRouter { get; }
        string InstallationNumber { get; }
        ERfcFunctionType RfcFunctionType { get; }
        string RfcFunctionName { get; }
        int VariableStringLength { get; }
        int SecurityLevel { get; }
        bool UseConnectionWidePassword { get; }
        string ConnectionWidePassword { get; }
        ReadOnlyCollection<ICredentialsSnapshot> Credentials { get; }
        ICredentialsSnapshot SelectedCredential { get; }

        IConnectionSnapshot CreateCloneWithNewIds();
        IConnectionSnapshot FilterCredentialsForUser(Guid userId);
        IConnectionSnapshot WithCredentials(ICredentialsSnapshot credentials);

        IConnectionSnapshot RemoveCredentialsOfUser(
            Guid userId,
            out ReadOnlyCollection<ICredentialsSnapshot> removedCredentials);

        bool ArePrivacyProtectionSettingsContentEqualWith(IConnectionSnapshot obj);
        bool IsContentEqualWith(IConnectionSnapshot other, bool includeCredentials);
    }
}
