/*
 * Mutable form of a connection: server addressing, load-balancing and logon group, RFC function
 * settings, and a list of credential snapshots with one of them selected. It converts to and from
 * IConnectionSnapshot through IConvertibleMutable. Credentials are held as immutable snapshots, so
 * changing one means replacing the list entry. FilterCredentialsForUser returns nothing, so it
 * acts on this object, while the snapshot version of the same method returns a snapshot.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface IConnection : IConnectionObject, IConvertibleMutable<IConnectionSnapshot, IConnection>, IEquatable<IConnection>
    {
        EConnectionType ConnectionType { get; set; }
        string Description { get; set; }
        bool IsLoadBalancing { get; set; }
        string ServerName { get; set; }
        string SystemNumber { get; set; }
        string LogonGroup { get; set; }
        string Sid { get; set; }
        string SapRouter { get; set; }
        string InstallationNumber { get; set; }
        ERfcFunctionType RfcFunctionType { get; set; }
        string RfcFunctionName { get; set; }
        int VariableStringLength { get; set; }
        int SecurityLevel { get; set; }
        bool UseConnectionWidePassword { get; set; }
        string ConnectionWidePassword { get; set; }
        List<ICredentialsSnapshot> Credentials { get; set; }
        ICredentialsSnapshot SelectedCredential { get; set; }

        void FilterCredentialsForUser(Guid userId);
    }
}
