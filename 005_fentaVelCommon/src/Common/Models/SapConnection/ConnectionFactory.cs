/*
 * Models an SAP connection and its credentials as pairs of mutable and immutable objects, with
 * static factory methods that hand out the mutable ones. A mutable Impl is edited freely, and its
 * ToImmutable runs the matching validator and copies every field into a snapshot. ToMutableObject
 * on a snapshot copies the fields back into a new Impl. Each snapshot operation that returns a
 * changed connection or credential (clone, filter, replace, remove) does this round trip: mutable
 * copy, change, ToImmutable. Each result therefore passes through Validate again. Equals and
 * GetHashCode use ObjectId alone, while IsContentEqualWith compares field contents and ignores
 * ObjectId.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.SapConnection.Base;
using fentaVel.Common.Models.SapConnection.Interfaces;
using fentaVel.Common.Models.SapConnection.Validators;
using Newtonsoft.Json;
using fentaVel.Common;

namespace fentaVel.Common.Models.SapConnection
{
    /// <summary>
    /// Entry point for building connection objects. Connections hold credential snapshots, and each
    /// credential holds one details object, either username/password or SNC.
    /// </summary>
    public static class ConnectionFactory
    {
        public const int ConnectionVersion = 6;

        /// <summary>
        /// Builds a placeholder connection snapshot that keeps the caller's connection id and
        /// carries one placeholder credential with the given credential id and owner. The result
        /// goes through ToImmutable, so these marker values must be ones ConnectionValidator
        /// accepts; any change to them has to be checked against that validator.
        /// </summary>
        public static IConnectionSnapshot UnresolvedConnectionForDownload(Guid connectionId, Guid credentialId, Guid credentialOwnerId)
        {
            // The id constructor first sets its defaults, such as the RFC function name, type and
            // string length. The initializer then assigns ConnectionType again with the same value
            // and fills in the server fields.
            ConnectionImpl con = new ConnectionImpl(connectionId)
            {
                ConnectionType = EConnectionType.ClassicRfc,
                ServerName = "not resolved servername",
                SystemNumber = "00",
                Description = "could not be resolved",
                InstallationNumber = "0000000000",
                Sid = "XXX",
            };
            // Built by the sibling method, so the credential also passes CredentialsValidator
            // before it is added here.
            ICredentialsSnapshot cred = UnresolvedCredentialForDownload(credentialId, credentialOwnerId);
            // The one credential is both the only list entry and the selected one, so
            // SelectedCredential points at an element of Credentials.
            con.Credentials.Add(cred);
            con.SelectedCredential = cred;
            // ToImmutable validates the connection and wraps its credential list in the snapshot's
            // read-only collection.
            return con.ToImmutable();
        }

        /// <summary>
        /// Builds a placeholder credential snapshot. IsGlobal keeps its default of false, so
        /// CanBeUsedBy on the result is true only for ownerId. TestDownloadTablename keeps the
        /// constructor default "T000".
        /// </summary>
        public static ICredentialsSnapshot UnresolvedCredentialForDownload(Guid objectId, Guid ownerId)
        {
            CredentialsImpl cred = new CredentialsImpl(objectId)
            {
                OwnerId = ownerId,
                Client = "XXX",
                Language = "XX"
            };
            // Created through the parameterless constructor, so the details object gets a fresh
            // Guid rather than one derived from objectId.
            ICredentialsDetailsUsernamePassword det = new CredentialsDetailsUsernamePasswordImpl
            {
                Username = "X",
                Password = "X",
            };
            // Only the mutable details are assigned here. The snapshot constructor converts them
            // with AsImmutable when ToImmutable runs on the next line.
            cred.CredentialsDetails = det;
            return cred.ToImmutable();
        }


        /// <summary>
        /// Returns an unvalidated mutable connection with a new Guid and the constructor defaults.
        /// Validation happens only when the caller calls ToImmutable.
        /// </summary>
        public static IConnection Connection()
        {
            return new ConnectionImpl();
        }

        /// <summary>
        /// Same as the parameterless overload but keeps the caller's id, for example to rebuild a
        /// connection whose id is already stored elsewhere.
        /// </summary>
        public static IConnection Connection(Guid objectId)
        {
            return new ConnectionImpl(objectId);
        }




        /// <summary>
        /// New mutable credential with a fresh Guid. OwnerId is Guid.Empty and IsGlobal is false
        /// until the caller sets them.
        /// </summary>
        public static ICredentials Credentials()
        {
            return new CredentialsImpl();
        }

        /// <summary>
        /// Mutable credential with the caller's id and the same defaults as the parameterless
        /// overload.
        /// </summary>
        public static ICredentials Credentials(Guid objectId)
        {
            return new CredentialsImpl(objectId);
        }


        /// <summary>
        /// New SNC details with a fresh Guid, preset to the Kerberos5 mechanism and maximum quality
        /// of protection.
        /// </summary>
        public static ICredentialsDetailsSnc CredentialsDetailsSnc()
        {
            return new CredentialsDetailsSncImpl();
        }

        /// <summary>
        /// SNC details with the caller's id and the same mechanism and protection defaults.
        /// </summary>
        public static ICredentialsDetailsSnc CredentialsDetailsSnc(Guid objectId)
        {
            return new CredentialsDetailsSncImpl(objectId);
        }


        /// <summary>
        /// New username/password details with a fresh Guid. Username and Password start as null.
        /// </summary>
        public static ICredentialsDetailsUsernamePassword CredentialsDetailsUsernamePassword()
        {
            return new CredentialsDetailsUsernamePasswordImpl();
        }

        /// <summary>
        /// Username/password details with the caller's id; both strings start as null.
        /// </summary>
        public static ICredentialsDetailsUsernamePassword CredentialsDetailsUsernamePassword(Guid objectId)
        {
            return new CredentialsDetailsUsernamePasswordImpl(objectId);
        }


        #region ConnectionObject
        /// <summary>
        /// Mutable connection. Its setters do no checks, so invalid states are caught only when
        /// ToImmutable calls Validate. Credentials are stored as snapshots, so to edit one
        /// credential the caller converts it with ToMutableObject, changes it, converts it back and
        /// replaces the list entry.
        /// </summary>
        public sealed class ConnectionImpl :
            BaseConnectionObject,
            IConnection
        {
            /// <summary>
            /// Primary constructor that the parameterless one chains to. Strings without a default
            /// here (Description, ServerName, Sid and so on) stay null.
            /// </summary>
            public ConnectionImpl(Guid objectId)
            : base(objectId)
            {
                ConnectionType = EConnectionType.ClassicRfc;
                RfcFunctionName = "/SELDELOR/RFC_SAPCONNECTOR";
                RfcFunctionType = ERfcFunctionType.Three;
                VariableStringLength = 256;
                SecurityLevel = 0;
                UseConnectionWidePassword = false;
                ConnectionWidePassword = null;
                // Starts as an empty list rather than null. This lets FilterCredentialsForUser,
                // ToString's Credentials.Count and the snapshot's ReadOnlyCollection wrapper work
                // on a brand-new object; ReadOnlyCollection throws on a null list.
                Credentials = new List<ICredentialsSnapshot>();
            }

            /// <summary>
            /// Chains to the id constructor with Guid.NewGuid(), so a new object gets the same
            /// defaults as one built with a known id.
            /// </summary>
            public ConnectionImpl()
            : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies a snapshot back into an editable object. The snapshot operations below use
            /// it, through ToMutableObject, as their first step.
            /// </summary>
            public ConnectionImpl(IConnectionSnapshot snapshot)
            : base(snapshot)
            {
                ConnectionType = snapshot.ConnectionType;
                Description = snapshot.Description;
                IsLoadBalancing = snapshot.IsLoadBalancing;
                ServerName = snapshot.ServerName;
                SystemNumber = snapshot.SystemNumber;
                LogonGroup = snapshot.LogonGroup;
                Sid = snapshot.Sid;
                SapRouter = snapshot.SapRouter;
                InstallationNumber = snapshot.InstallationNumber;
                // ToList builds a new List, so Clear, Add and RemoveAt on this object do not
                // change the snapshot's collection. The credential snapshots inside are the same
                // instances, which is fine because they are immutable.
                Credentials = snapshot.Credentials.ToList();
                // The reference is copied as is, not looked up again in the new list. It still
                // refers to the same snapshot instance the source selected.
                SelectedCredential = snapshot.SelectedCredential;
                RfcFunctionType = snapshot.RfcFunctionType;
                RfcFunctionName = snapshot.RfcFunctionName;
                VariableStringLength = snapshot.VariableStringLength;
                SecurityLevel = snapshot.SecurityLevel;
                UseConnectionWidePassword = snapshot.UseConnectionWidePassword;
                ConnectionWidePassword = snapshot.ConnectionWidePassword;
            }

            /// <summary>
            /// Newtonsoft.Json uses this constructor on deserialization, matching JSON property
            /// names to parameter names. The credentials list is stored as given without a copy, so
            /// the deserializer's list becomes this object's list.
            /// </summary>
            [JsonConstructor]
            public ConnectionImpl(Guid objectId, EConnectionType connectionType, string description, bool isLoadBalancing, string serverName, string systemNumber, string logonGroup, string sid, string sapRouter, string installationNumber, List<ICredentialsSnapshot> credentials, ICredentialsSnapshot selectedCredential, ERfcFunctionType rfcFunctionType, string rfcFunctionName, int variableStringLength, int securityLevel, bool useConnectionWidePassword, string connectionWidePassword)
            : base(objectId)
            {
                ConnectionType = connectionType;
                Description = description;
                IsLoadBalancing = isLoadBalancing;
                ServerName = serverName;
                SystemNumber = systemNumber;
                LogonGroup = logonGroup;
                Sid = sid;
                SapRouter = sapRouter;
                InstallationNumber = installationNumber;
                Credentials = credentials;
                SelectedCredential = selectedCredential;
                RfcFunctionType = rfcFunctionType;
                RfcFunctionName = rfcFunctionName;
                VariableStringLength = variableStringLength;
                SecurityLevel = securityLevel;
                UseConnectionWidePassword = useConnectionWidePassword;
                ConnectionWidePassword = connectionWidePassword;
            }


            #region IConnection

            /// <summary>
            /// Plain auto-properties. Any value, including null or empty, is accepted until
            /// ConnectionValidator runs in ToImmutable.
            /// </summary>
            public EConnectionType ConnectionType { get; set; }
            public string Description { get; set; }
            public bool IsLoadBalancing { get; set; }
            public string ServerName { get; set; }
            public string SystemNumber { get; set; }
            public string LogonGroup { get; set; }
            public string Sid { get; set; }
            public string SapRouter { get; set; }
            public string InstallationNumber { get; set; }

            /// <summary>
            /// Settable as a whole as well as editable in place. Assigning null here would make
            /// FilterCredentialsForUser, ToString and ToImmutable fail on the null list.
            /// </summary>
            public List<ICredentialsSnapshot> Credentials { get; set; }

            /// <summary>
            /// Meant to reference one of Credentials. Nothing in this class keeps the two in step;
            /// the snapshot methods below set or reset it whenever they change the list.
            /// </summary>
            public ICredentialsSnapshot SelectedCredential { get; set; }

            public ERfcFunctionType RfcFunctionType { get; set; }
            public string RfcFunctionName { get; set; }

            public int VariableStringLength { get; set; }

            public int SecurityLevel { get; set; }

            public bool UseConnectionWidePassword { get; set; }
            public string ConnectionWidePassword { get; set; }


            /// <summary>
            /// Edits this object in place. It drops every credential the user may not use, clears a
            /// selection the user may not use, then selects the first remaining credential if none
            /// is selected. Example: Credentials [A global, B owned by another user, C owned by
            /// userId] with B selected becomes [A, C] with A selected.
            /// </summary>
            public void FilterCredentialsForUser(Guid userId)
            {
                // strip credentials, that the user is not allowed to use
                for (int i = 0; i < Credentials.Count; i++)
                {
                    if (!Credentials[i].CanBeUsedBy(userId))
                    {
                        // The post-decrement keeps i on the same index after removal. With [B, C],
                        // removing B at i = 0 sets i to -1, the loop's i++ makes it 0, and C,
                        // which has shifted into index 0, is checked next rather than skipped.
                        Credentials.RemoveAt(i--);
                        continue;
                    }
                }

                // clear selected credential, that the user is not allowed to use
                if (SelectedCredential != null)
                {
                    // The selection is checked on its own because it is a separate reference and
                    // could hold a credential that was not in the list at all.
                    if (!SelectedCredential.CanBeUsedBy(userId))
                    {
                        SelectedCredential = null;
                    }
                }

                // default selected credential
                if (SelectedCredential == null)
                {
                    // Also fills an empty selection that was already null before filtering.
                    // FirstOrDefault yields null when no credential survived, so an empty list
                    // always ends with no selection.
                    SelectedCredential = Credentials.FirstOrDefault();
                }
            }

            #endregion

            #region IValidatable
            /// <summary>
            /// Overrides the base class hook so that ToImmutable, and any caller of Validate, runs
            /// the connection-specific rules.
            /// </summary>
            public override void Validate()
            {
                ConnectionValidator.Validate(this);
            }
            #endregion

            #region IConvertibleMutable<IConnectionSnapshot, IConnection>
            /// <summary>
            /// Validation comes first, so a snapshot is built only after ConnectionValidator has
            /// seen the current field values. The snapshot wraps this object's credential list
            /// rather than copying it.
            /// </summary>
            public IConnectionSnapshot ToImmutable()
            {
                Validate();

                return new ConnectionSnapshotImpl(this);
            }

            /// <summary>
            /// Out-parameter form required by the conversion interface; it forwards to the
            /// returning overload, so it validates too.
            /// </summary>
            public void ToImmutable(out IConnectionSnapshot immutable)
            {
                immutable = ToImmutable();
            }
        #endregion

        #region Object

        /// <summary>
        /// Identity is ObjectId alone. Two connections with the same id but different server data
        /// are equal, and content is compared with the snapshot's IsContentEqualWith instead.
        /// </summary>
        public override bool Equals(object obj)
            {
                // A non-IConnection argument becomes null through the as cast, and the typed
                // overload then returns false.
                return (obj != null) && (Equals(obj as IConnection));
            }

            public bool Equals(IConnection obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <summary>
            /// Matches Equals by hashing only ObjectId. ObjectId is settable, so changing it while
            /// the object sits in a hash set or dictionary key leaves it under its old hash.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            /// <summary>
            /// Shows only the number of credentials, not their contents. ConnectionWidePassword is
            /// left out of the text.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(IConnection)}[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(ConnectionType)}={ConnectionType}," +
                    $"{nameof(Description)}={Description}," +
                    $"{nameof(IsLoadBalancing)}={IsLoadBalancing}," +
                    $"{nameof(ServerName)}={ServerName}," +
                    $"{nameof(SystemNumber)}={SystemNumber}," +
                    $"{nameof(LogonGroup)}={LogonGroup}," +
                    $"{nameof(Sid)}={Sid}," +
                    $"{nameof(SapRouter)}={SapRouter}," +
                    $"{nameof(InstallationNumber)}={InstallationNumber}," +
                    $"{nameof(Credentials)}={Credentials.Count}," +
                    $"{nameof(SelectedCredential)}={SelectedCredential}," +
                    $"{nameof(RfcFunctionType)}={RfcFunctionType}," +
                    $"{nameof(RfcFunctionName)}={RfcFunctionName}," +
                    $"{nameof(VariableStringLength)}={VariableStringLength}," +
                    $"{nameof(SecurityLevel)}={SecurityLevel}," +
                    $"{nameof(UseConnectionWidePassword)}={UseConnectionWidePassword}" +
                    "]";
            }
        #endregion
        }

        /// <summary>
        /// Read-only form of a connection. Each method that returns a changed connection builds a
        /// new snapshot through a mutable copy and leaves this one untouched.
        /// </summary>
        public sealed class ConnectionSnapshotImpl :
            BaseConnectionObjectSnapshot,
            IConnectionSnapshot
        {
            /// <summary>
            /// Takes each value from the mutable object once, so later property assignments on that
            /// object do not show through.
            /// </summary>
            public ConnectionSnapshotImpl(IConnection obj)
                : base(obj)
            {
                ConnectionType = obj.ConnectionType;
                Description = obj.Description;
                IsLoadBalancing = obj.IsLoadBalancing;
                ServerName = obj.ServerName;
                SystemNumber = obj.SystemNumber;
                LogonGroup = obj.LogonGroup;
                Sid = obj.Sid;
                SapRouter = obj.SapRouter;
                InstallationNumber = obj.InstallationNumber;
                // ReadOnlyCollection wraps obj.Credentials without copying it. Adding or removing
                // entries later through the same mutable object's list shows through this
                // snapshot.
                Credentials = new ReadOnlyCollection<ICredentialsSnapshot>(obj.Credentials);
                SelectedCredential = obj.SelectedCredential;
                RfcFunctionType = obj.RfcFunctionType;
                RfcFunctionName = obj.RfcFunctionName;
                VariableStringLength = obj.VariableStringLength;
                SecurityLevel = obj.SecurityLevel;
                UseConnectionWidePassword = obj.UseConnectionWidePassword;
                ConnectionWidePassword = obj.ConnectionWidePassword;
            }

            #region IConnectionSnapshot
            public EConnectionType ConnectionType { get; }
            public string Description { get; }
            public bool IsLoadBalancing { get; }
            public string ServerName { get; }
            public string SystemNumber { get; }
            public string LogonGroup { get; }
            public string Sid { get; }
            public string SapRouter { get; }
            public string InstallationNumber { get; }

            public ReadOnlyCollection<ICredentialsSnapshot> Credentials { get; }

            public ICredentialsSnapshot SelectedCredential { get; }

            public ERfcFunctionType RfcFunctionType { get; }
            public string RfcFunctionName { get; }

            public int VariableStringLength { get; }

            public int SecurityLevel { get; }

            public bool UseConnectionWidePassword { get; }
            public string ConnectionWidePassword { get; }


            /// <summary>
            /// Deep-copies the connection under new ids. The connection and each credential get
            /// fresh ObjectIds, and the selection is remapped to the clone of the selected
            /// credential. Example: Credentials [A, B] with B selected gives [A', B'] with B'
            /// selected. If the selected credential is not in the list, the clone ends with no
            /// selection.
            /// </summary>
            public IConnectionSnapshot CreateCloneWithNewIds()
            {
                IConnection cloneObj = new ConnectionImpl(this);
                // The copy constructor keeps the source's identity, so a new Guid is assigned
                // before validation.
                cloneObj.ObjectId = Guid.NewGuid();
                // C# treats a null string as empty in concatenation, so a null Description becomes
                // " Clone" and "Prod" becomes "Prod Clone".
                cloneObj.Description += " Clone";

                // The old entries are copied out first because the next line clears the same list
                // that is then refilled with clones.
                List<ICredentialsSnapshot> oldCredentials = new List<ICredentialsSnapshot>(cloneObj.Credentials);
                cloneObj.Credentials.Clear();
                // Reset so that an unmatched selection does not keep pointing at an old credential
                // that is no longer in the list.
                cloneObj.SelectedCredential = null;
                for (int a = 0; a < oldCredentials.Count; a++)
                {
                    ICredentialsSnapshot oldCredentialsSnapshot = oldCredentials[a];
                    // Each credential clone passes through CredentialsValidator inside
                    // CloneWithNewIds.
                    ICredentialsSnapshot newCredentialsSnapshot = oldCredentialsSnapshot.CloneWithNewIds();
                    cloneObj.Credentials.Add(newCredentialsSnapshot);
                    if (SelectedCredential != null)
                    {
                        // Matched by ObjectId rather than by reference, so a selected snapshot
                        // equal in id to a list entry is remapped even when it is a different
                        // instance.
                        if (SelectedCredential.ObjectId.Equals(oldCredentialsSnapshot.ObjectId))
                        {
                            cloneObj.SelectedCredential = newCredentialsSnapshot;
                        }
                    }
                }


                // Validates the rebuilt connection before returning it as a new snapshot.
                return cloneObj.ToImmutable();
            }

            /// <summary>
            /// Same filtering as ConnectionImpl.FilterCredentialsForUser, applied to a mutable
            /// copy, so this snapshot keeps all its credentials and the filtered one comes back as
            /// a new validated snapshot.
            /// </summary>
            public IConnectionSnapshot FilterCredentialsForUser(Guid userId)
            {
                IConnection cloneObj = ToMutableObject();
                cloneObj.FilterCredentialsForUser(userId);

                return cloneObj.ToImmutable();
            }

            /// <summary>
            /// Returns a copy whose only credential is the given one, already selected. Passing
            /// null gives an empty credential list with no selection, which must still pass
            /// ConnectionValidator in ToImmutable.
            /// </summary>
            public IConnectionSnapshot WithCredentials(ICredentialsSnapshot credentials)
            {
                IConnection cloneObj = ToMutableObject();
                cloneObj.Credentials.Clear();
                cloneObj.SelectedCredential = credentials;
                if (credentials != null)
                {
                    cloneObj.Credentials.Add(credentials);
                }

                return cloneObj.ToImmutable();
            }


            /// <summary>
            /// Takes out the user's own private credentials and hands them back through
            /// removedCredentials, in list order. It is narrower than FilterCredentialsForUser:
            /// credentials of other owners stay, and global ones stay even when the user owns them.
            /// Example: [A owned by user, B global owned by user, C owned by another user] leaves
            /// [B, C] and reports [A].
            /// </summary>
            public IConnectionSnapshot RemoveCredentialsOfUser(Guid userId, out ReadOnlyCollection<ICredentialsSnapshot> removedCredentials)
            {
                IConnection cloneObj = ToMutableObject();

                List<ICredentialsSnapshot> newRemovedCredentials = new List<ICredentialsSnapshot>();
                // strip credentials, that the user is not allowed to use
                for (int i = 0; i < cloneObj.Credentials.Count; i++)
                {
                    ICredentialsSnapshot cred = cloneObj.Credentials[i];
                    // if credentials is created by this user AND NOT global --> remove
                    if (cred.OwnerId.Equals(userId) && !cred.IsGlobal)
                    {
                        newRemovedCredentials.Add(cred);
                        // Same post-decrement as in ConnectionImpl.FilterCredentialsForUser, so
                        // the entry that shifts into index i is checked on the next pass.
                        cloneObj.Credentials.RemoveAt(i--);
                    }
                }

                // clear selected credential, that the user is not allowed to use
                if (cloneObj.SelectedCredential != null)
                {
                    // Uses the same owner-and-not-global test as the loop. Unlike
                    // FilterCredentialsForUser, a cleared selection is not replaced with the first
                    // remaining credential.
                    if ((cloneObj.SelectedCredential.OwnerId.Equals(userId)) && (!cloneObj.SelectedCredential.IsGlobal))
                    {
                        cloneObj.SelectedCredential = null;
                    }
                }

                // The list is wrapped, not copied; it is local to this call, so nothing else can
                // change it.
                removedCredentials = new ReadOnlyCollection<ICredentialsSnapshot>(newRemovedCredentials);
                return cloneObj.ToImmutable();
            }

            /// <summary>
            /// Compares only the three fields that govern password protection, ignoring servers and
            /// credentials. string.Equals is ordinal and treats two nulls as equal, and a null
            /// argument gives false.
            /// </summary>
            public bool ArePrivacyProtectionSettingsContentEqualWith(IConnectionSnapshot obj)
            {
                if (obj == null)
                {
                    return false;
                }

                return
                    SecurityLevel.Equals(obj.SecurityLevel)
                    &&
                    UseConnectionWidePassword.Equals(obj.UseConnectionWidePassword)
                    &&
                    string.Equals(ConnectionWidePassword, obj.ConnectionWidePassword);

            }

            /// <summary>
            /// Compares contents but never ObjectId. A clone from CreateCloneWithNewIds still
            /// differs, though, because its Description gains " Clone". With includeCredentials
            /// false, only the connection's own fields count.
            /// </summary>
            public bool IsContentEqualWith(IConnectionSnapshot other, bool includeCredentials)
            {
                if (other == null)
                {
                    return false;
                }

                if (includeCredentials)
                {
                    // The cheap property comparison runs first, and && stops at the first mismatch
                    // before the credential lists are walked.
                    return
                        ArePropertiesContentEqualWith(other) &&
                        IsSelectedCredentialContentEqualWith(other) &&
                        AreCredentialsContentEqualWith(other);
                }
                else
                {
                    return ArePropertiesContentEqualWith(other);
                }
            }

            /// <summary>
            /// object.Equals compares the boxed enums, ints and bools by value and strings by
            /// ordinal content, with null equal only to null. ObjectId, Credentials and
            /// SelectedCredential are deliberately left to the other helpers.
            /// </summary>
            private bool ArePropertiesContentEqualWith(IConnectionSnapshot other)
            {
                if (other == null)
                {
                    return false;
                }
                return
                     object.Equals(ConnectionType, other.ConnectionType) &&
                     object.Equals(Description, other.Description) &&
                     object.Equals(IsLoadBalancing, other.IsLoadBalancing) &&
                     object.Equals(ServerName, other.ServerName) &&
                     object.Equals(SystemNumber, other.SystemNumber) &&
                     object.Equals(LogonGroup, other.LogonGroup) &&
                     object.Equals(Sid, other.Sid) &&
                     object.Equals(SapRouter, other.SapRouter) &&
                     object.Equals(InstallationNumber, other.InstallationNumber) &&
                     object.Equals(RfcFunctionType, other.RfcFunctionType) &&
                     object.Equals(RfcFunctionName, other.RfcFunctionName) &&
                     object.Equals(VariableStringLength, other.VariableStringLength) &&
                     object.Equals(SecurityLevel, other.SecurityLevel) &&
                     object.Equals(UseConnectionWidePassword, other.UseConnectionWidePassword) &&
                     object.Equals(ConnectionWidePassword, other.ConnectionWidePassword);
            }

            /// <summary>
            /// Both selections null counts as equal, exactly one null as unequal, and two
            /// selections defer to the credential's content comparison, which ignores ObjectId.
            /// </summary>
            private bool IsSelectedCredentialContentEqualWith(IConnectionSnapshot other)
            {
                if (other == null)
                {
                    return false;
                }

                if ((SelectedCredential == null) && (other.SelectedCredential == null))
                {
                    return true;
                }
                else if ((SelectedCredential != null) && (other.SelectedCredential != null))
                {
                    if (!SelectedCredential.IsContentEqualWith(other.SelectedCredential))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Order-sensitive: [A, B] against [B, A] is unequal even with matching contents. A
            /// null other makes other?.Credentials.Count a null int?, which never equals an int, so
            /// the method returns false.
            /// </summary>
            private bool AreCredentialsContentEqualWith(IConnectionSnapshot other)
            {
                if (Credentials.Count != other?.Credentials.Count)
                {
                    return false;
                }

                for (int a = 0; a < Credentials.Count; a++)
                {

                    if (!Credentials[a].IsContentEqualWith(other.Credentials[a]))
                    {
                        return false;
                    }
                }

                return true;
            }

            #endregion

            #region IContraVarianceConvertibleImmutable<IConnection>
            /// <summary>
            /// Returns a new ConnectionImpl each call with its own copy of the credential list.
            /// Changes to it affect this snapshot only if they are converted back with ToImmutable.
            /// </summary>
            public IConnection ToMutableObject()
            {
                return new ConnectionImpl(this);
            }

            public void ToMutableObject(out IConnection mutableObject)
            {
                mutableObject = ToMutableObject();
            }
            #endregion

            #region Object

            /// <summary>
            /// Identity by ObjectId only, as in ConnectionImpl. A non-IConnectionSnapshot argument
            /// turns into null and compares false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return (obj != null) && (Equals(obj as IConnectionSnapshot));
            }

            public bool Equals(IConnectionSnapshot obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <summary>
            /// Consistent with Equals; two snapshots of the same connection at different edits hash
            /// alike.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            /// <summary>
            /// Like ConnectionImpl.ToString, this leaves out ConnectionWidePassword and shows only
            /// the credential count.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(IConnectionSnapshot)}[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(ConnectionType)}={ConnectionType}," +
                    $"{nameof(Description)}={Description}," +
                    $"{nameof(IsLoadBalancing)}={IsLoadBalancing}," +
                    $"{nameof(ServerName)}={ServerName}," +
                    $"{nameof(SystemNumber)}={SystemNumber}," +
                    $"{nameof(LogonGroup)}={LogonGroup}," +
                    $"{nameof(Sid)}={Sid}," +
                    $"{nameof(SapRouter)}={SapRouter}," +
                    $"{nameof(InstallationNumber)}={InstallationNumber}," +
                    $"{nameof(Credentials)}={Credentials.Count}," +
                    $"{nameof(SelectedCredential)}={SelectedCredential}," +
                    $"{nameof(RfcFunctionType)}={RfcFunctionType}," +
                    $"{nameof(RfcFunctionName)}={RfcFunctionName}," +
                    $"{nameof(VariableStringLength)}={VariableStringLength}," +
                    $"{nameof(SecurityLevel)}={SecurityLevel}," +
                    $"{nameof(UseConnectionWidePassword)}={UseConnectionWidePassword}" +
                    "]";
            }
            #endregion
        }
        #endregion

        #region CredentialsObject
        /// <summary>
        /// Mutable credential. It owns one details object and records which user created it and
        /// whether every user may use it.
        /// </summary>
        public sealed class CredentialsImpl :
            BaseConnectionObject,
            ICredentials
        {
            /// <summary>
            /// Both constructors that create a new credential end here, so each one starts with
            /// TestDownloadTablename "T000". OwnerId stays Guid.Empty and IsGlobal false until set.
            /// </summary>
            public CredentialsImpl(Guid objectId)
            : base(objectId)
            {
                TestDownloadTablename = "T000";
            }

            public CredentialsImpl()
            : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies the snapshot back into an editable object. The details are turned mutable
            /// with AsMutable, so the snapshot's details are not edited through this object.
            /// </summary>
            public CredentialsImpl(ICredentialsSnapshot snapshot)
            : base(snapshot)
            {
                OwnerId = snapshot.OwnerId;
                IsGlobal = snapshot.IsGlobal;
                TestDownloadTablename = snapshot.TestDownloadTablename;
                Client = snapshot.Client;
                Language = snapshot.Language;
                CredentialsDetails = snapshot.CredentialsDetails.AsMutable();
            }

            #region ICredentials
            public Guid OwnerId { get; set; }

            public bool IsGlobal { get; set; }

            /// <summary>
            /// Backing field for the upper-casing property below.
            /// </summary>
            private string _testDownloadTableName;

            public string TestDownloadTablename
            {
                get
                {
                    return _testDownloadTableName;
                }

                set
                {
                    // Stored upper-cased with invariant culture, so "t000" becomes "T000" whatever
                    // the current locale. Null stays null through the ?. operator.
                    _testDownloadTableName = value?.ToUpperInvariant();
                }
            }

            public string Client { get; set; }

            public string Language { get; set; }

            /// <summary>
            /// Holds either username/password or SNC details. The snapshot constructor converts
            /// whichever kind it is with AsImmutable.
            /// </summary>
            public ICredentialsDetails CredentialsDetails { get; set; }
            #endregion

            #region IValidatable
            /// <summary>
            /// Hooks CredentialsValidator into the base class's Validate, which ToImmutable calls
            /// before taking a snapshot.
            /// </summary>
            public override void Validate()
            {
                CredentialsValidator.Validate(this);
            }
            #endregion

            #region IConvertibleMutable<ICredentialsSnapshot, ICredentials>
            /// <summary>
            /// Validates this credential, then builds a snapshot whose constructor converts the
            /// details to their snapshot form as well.
            /// </summary>
            public ICredentialsSnapshot ToImmutable()
            {
                Validate();

                return new CredentialsSnapshotImpl(this);
            }

            /// <summary>
            /// Out-parameter form for the conversion interface; it validates too, since it forwards
            /// to ToImmutable.
            /// </summary>
            public void ToImmutable(out ICredentialsSnapshot immutable)
            {
                immutable = ToImmutable();
            }
        #endregion

        #region Object

        /// <summary>
        /// Identity by ObjectId only; non-ICredentials arguments become null through as and give
        /// false.
        /// </summary>
        public override bool Equals(object obj)
            {
                return (obj != null) && (Equals(obj as ICredentials));
            }

            public bool Equals(ICredentials obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <summary>
            /// Hashes ObjectId to stay consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            /// <summary>
            /// Includes the details' own ToString. The details classes shown print their password
            /// fields as "xxx".
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(ICredentials)}[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(OwnerId)}={OwnerId}," +
                    $"{nameof(IsGlobal)}={IsGlobal}," +
                    $"{nameof(TestDownloadTablename)}={TestDownloadTablename}," +
                    $"{nameof(Client)}={Client}," +
                    $"{nameof(Language)}={Language}," +
                    $"{nameof(CredentialsDetails)}={CredentialsDetails}" +
                    "]";
            }
        #endregion
        }

        /// <summary>
        /// Immutable credential that connections store in their Credentials lists. It decides who
        /// may use the credential and compares contents for change detection.
        /// </summary>
        public sealed class CredentialsSnapshotImpl :
            BaseConnectionObjectSnapshot,
            ICredentialsSnapshot
        {
            /// <summary>
            /// Newtonsoft.Json is pointed at this constructor. It sets no properties itself, so
            /// every value starts at its default.
            /// </summary>
            [JsonConstructor]
            public CredentialsSnapshotImpl()
            {
            }

            /// <summary>
            /// Copies each field once from the mutable credential and converts its details to the
            /// immutable form.
            /// </summary>
            public CredentialsSnapshotImpl(ICredentials obj)
            : base(obj)
            {
                OwnerId = obj.OwnerId;
                IsGlobal = obj.IsGlobal;
                TestDownloadTablename = obj.TestDownloadTablename;
                Client = obj.Client;
                Language = obj.Language;
                CredentialsDetails = obj.CredentialsDetails.AsImmutable();
            }

            #region ICredentialsSnapshot
            public Guid OwnerId { get; }

            public bool IsGlobal { get; }

            public string TestDownloadTablename { get; }

            public string Client { get; }

            public string Language { get; }

            public ICredentialsDetailsSnapshot CredentialsDetails { get; }

            /// <summary>
            /// Combines the details' short text with client and language. For example, username
            /// "user1", client "100" and language "EN" give "user1 - 100 (EN)". It reads
            /// CredentialsDetails without a null check, so the details must be set.
            /// </summary>
            public string ShortDescription
            {
                get
                {
                    return
                        CredentialsDetails.ShortDescription +
                        " - " + Client +
                        " (" + Language + ")";
                }
            }


            /// <summary>
            /// True for a global credential for any user, otherwise only for the owner.
            /// FilterCredentialsForUser relies on this to decide what to keep.
            /// </summary>
            public bool CanBeUsedBy(Guid userId)
            {
                return
                    (IsGlobal) ||
                    (OwnerId.Equals(userId));
            }

            /// <summary>
            /// Content comparison that ignores ObjectId. A clone from CloneWithNewIds therefore
            /// still compares equal to its source, provided its details also compare equal.
            /// </summary>
            public bool IsContentEqualWith(ICredentialsSnapshot other)
            {
                if (other == null)
                {
                    return false;
                }

                // Short-cut for the same instance, skipping the field-by-field comparison.
                if (ReferenceEquals(this, other)) return true;

                return
                    object.Equals(OwnerId, other.OwnerId) &&
                    IsGlobal.Equals(other.IsGlobal) &&
                    object.Equals(TestDownloadTablename, other.TestDownloadTablename) &&
                    object.Equals(Client, other.Client) &&
                    object.Equals(Language, other.Language) &&
                    CredentialsDetails.IsContentEqualWith(other.CredentialsDetails);
            }

            /// <summary>
            /// Gives only the credential a new Guid. The clone is rebuilt through ToMutableObject
            /// and validated again by ToImmutable.
            /// </summary>
            public ICredentialsSnapshot CloneWithNewIds()
            {
                ICredentials cloneObj = ToMutableObject();
                cloneObj.ObjectId = Guid.NewGuid();
                return cloneObj.ToImmutable();
            }
            #endregion

            #region IContraVarianceConvertibleImmutable<ICredentials>
            /// <summary>
            /// New mutable copy on each call; edits to it reach a snapshot only through
            /// ToImmutable.
            /// </summary>
            public ICredentials ToMutableObject()
            {
                return new CredentialsImpl(this);
            }

            public void ToMutableObject(out ICredentials mutableObject)
            {
                mutableObject = ToMutableObject();
            }
            #endregion

            #region Object

            /// <summary>
            /// Identity by ObjectId, like the other model classes in this file.
            /// </summary>
            public override bool Equals(object obj)
            {
                return (obj != null) && (Equals(obj as ICredentialsSnapshot));
            }

            public bool Equals(ICredentialsSnapshot obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <summary>
            /// Matches Equals by hashing ObjectId only.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            /// <summary>
            /// Shows every field, with the details printed through their own ToString.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(ICredentialsSnapshot)}[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(OwnerId)}={OwnerId}," +
                    $"{nameof(IsGlobal)}={IsGlobal}," +
                    $"{nameof(TestDownloadTablename)}={TestDownloadTablename}," +
                    $"{nameof(Client)}={Client}," +
                    $"{nameof(Language)}={Language}," +
                    $"{nameof(CredentialsDetails)}={CredentialsDetails}" +
                    "]";
            }
            #endregion
        }
        #endregion

        #region CredentialsDetailsSncObject
        /// <summary>
        /// Mutable SNC details. SncPassword is stored as plain text but is masked in ToString.
        /// </summary>
        public sealed class CredentialsDetailsSncImpl :
            BaseConnectionObject,
            ICredentialsDetailsSnc
        {
            /// <summary>
            /// New SNC details default to Kerberos5 and maximum quality of protection; all strings
            /// start as null.
            /// </summary>
            public CredentialsDetailsSncImpl(Guid objectId)
            : base(objectId)
            {
                Mechanism = ECredentialsDetailsSncMechanism.Kerberos5;
                QualityOfProtection = ECredentialsDetailsSncQualityOfProtection.Maximum;
            }

            public CredentialsDetailsSncImpl()
            : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies every SNC field from a snapshot. ToMutableObject uses it for editing and for
            /// CloneWithNewIds.
            /// </summary>
            public CredentialsDetailsSncImpl(ICredentialsDetailsSncSnapshot snapshot)
            : base(snapshot)
            {
                Mechanism = snapshot.Mechanism;
                QualityOfProtection = snapshot.QualityOfProtection;
                PartnerName = snapshot.PartnerName;
                LibraryPath = snapshot.LibraryPath;
                SncUsername = snapshot.SncUsername;
                SncMyName = snapshot.SncMyName;
                SncPassword = snapshot.SncPassword;
            }

            #region ICredentialsDetailsSnc
            /// <summary>
            /// Fixed kind tag, so code holding only ICredentialsDetails can tell SNC details from
            /// username/password details.
            /// </summary>
            public ECredentialsDetailsType Type
            {
                get
                {
                    return ECredentialsDetailsType.Snc;
                }
            }

            public ECredentialsDetailsSncMechanism Mechanism { get; set; }
            public ECredentialsDetailsSncQualityOfProtection QualityOfProtection { get; set; }

            /// <summary>
            /// SNC_PARTNERNAME
            /// </summary>
            public string PartnerName { get; set; }

            /// <summary>
            /// SNC_LIB
            /// </summary>
            public string LibraryPath { get; set; }

            public string SncUsername { get; set; }
            public string SncMyName { get; set; }
            public string SncPassword { get; set; }
            #endregion

            #region IValidatable
            /// <summary>
            /// Hooks CredentialsDetailsSncValidator into Validate, which ToImmutable calls first.
            /// </summary>
            public override void Validate()
            {
                CredentialsDetailsSncValidator.Validate(this);
            }
            #endregion

            #region IConvertibleMutable<ICredentialsDetailsSncSnapshot, ICredentialsDetailsSnc>
            /// <summary>
            /// Validates, then returns the private snapshot type, which callers can only reach
            /// through its interface.
            /// </summary>
            public ICredentialsDetailsSncSnapshot ToImmutable()
            {
                Validate();

                return new CredentialsDetailsSncSnapshotImpl(this);
            }

            /// <summary>
            /// Overload for code that expects the general details snapshot type; it still validates
            /// through ToImmutable.
            /// </summary>
            public void ToImmutable(out ICredentialsDetailsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out ICredentialsDetailsSncSnapshot immutable)
            {
                immutable = ToImmutable();
            }
        #endregion

        #region Object

        /// <summary>
        /// Identity by ObjectId only; an argument that is not ICredentialsDetailsSnc compares
        /// false.
        /// </summary>
        public override bool Equals(object obj)
            {
                return (obj != null) && (Equals(obj as ICredentialsDetailsSnc));
            }

            public bool Equals(ICredentialsDetailsSnc obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            /// <summary>
            /// SncPassword is replaced by "xxx" so that logging this object does not print it.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(ICredentialsDetailsSnc)}[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(Mechanism)}={Mechanism}," +
                    $"{nameof(QualityOfProtection)}={QualityOfProtection}," +
                    $"{nameof(PartnerName)}={PartnerName}," +
                    $"{nameof(LibraryPath)}={LibraryPath}," +
                    $"{nameof(SncUsername)}={SncUsername}," +
                    $"{nameof(SncMyName)}={SncMyName}," +
                    $"{nameof(SncPassword)}=xxx" +
                    "]";
            }
        #endregion
        }

        /// <summary>
        /// Private, so the only way to get one is ToImmutable on CredentialsDetailsSncImpl, which
        /// always validates first.
        /// </summary>
        private sealed class CredentialsDetailsSncSnapshotImpl :
            BaseConnectionObjectSnapshot,
            ICredentialsDetailsSncSnapshot
        {
            public CredentialsDetailsSncSnapshotImpl(ICredentialsDetailsSnc obj)
            : base(obj)
            {
                Mechanism = obj.Mechanism;
                QualityOfProtection = obj.QualityOfProtection;
                PartnerName = obj.PartnerName;
                LibraryPath = obj.LibraryPath;
                SncUsername = obj.SncUsername;
                SncMyName = obj.SncMyName;
                SncPassword = obj.SncPassword;
            }

            #region ICredentialsDetailsSncSnapshot
            public ECredentialsDetailsType Type
            {
                get
                {
                    return ECredentialsDetailsType.Snc;
                }
            }

            /// <summary>
            /// The partner name is what CredentialsSnapshotImpl.ShortDescription shows for SNC
            /// credentials.
            /// </summary>
            public string ShortDescription
            {
                get
                {
                    return PartnerName;
                }
            }


            public ECredentialsDetailsSncMechanism Mechanism { get; }
            public ECredentialsDetailsSncQualityOfProtection QualityOfProtection { get; }

            /// <summary>
            /// SNC_PARTNERNAME
            /// </summary>
            public string PartnerName { get; }

            /// <summary>
            /// SNC_LIB
            /// </summary>
            public string LibraryPath { get; }

            public string SncMyName { get; }
            public string SncUsername { get; }
            public string SncPassword { get; }

            /// <summary>
            /// Details of any other kind, or null, fail the pattern match and compare unequal.
            /// ObjectId is not compared, so clones with new ids still match.
            /// </summary>
            public bool IsContentEqualWith(ICredentialsDetailsSnapshot other)
            {
                if (!(other is ICredentialsDetailsSncSnapshot otherAsExpectedType))
                {
                    return false;
                }

                // Short-cut for the same instance, skipping the field-by-field comparison.
                if (ReferenceEquals(this, otherAsExpectedType)) return true;

                return
                    object.Equals(Type, otherAsExpectedType.Type) &&
                    object.Equals(Mechanism, otherAsExpectedType.Mechanism) &&
                    object.Equals(QualityOfProtection, otherAsExpectedType.QualityOfProtection) &&
                    object.Equals(PartnerName, otherAsExpectedType.PartnerName) &&
                    object.Equals(LibraryPath, otherAsExpectedType.LibraryPath) &&
                    object.Equals(SncUsername, otherAsExpectedType.SncUsername) &&
                    object.Equals(SncMyName, otherAsExpectedType.SncMyName) &&
                    object.Equals(SncPassword, otherAsExpectedType.SncPassword);
            }

            /// <summary>
            /// Assigns a new Guid to a mutable copy and validates it again through ToImmutable.
            /// </summary>
            public ICredentialsDetailsSnapshot CloneWithNewIds()
            {
                ICredentialsDetailsSnc cloneObj = ToMutableObject();
                cloneObj.ObjectId = Guid.NewGuid();
                return cloneObj.ToImmutable();
            }
            #endregion

            #region IContraVarianceConvertibleImmutable<ICredentialsDetailsSnc>
            /// <summary>
            /// Each call returns a new mutable copy built by the snapshot constructor of
            /// CredentialsDetailsSncImpl.
            /// </summary>
            public ICredentialsDetailsSnc ToMutableObject()
            {
                return new CredentialsDetailsSncImpl(this);
            }

            /// <summary>
            /// Overload for callers that hold only the general details type; it returns the same
            /// new SNC copy.
            /// </summary>
            public void ToMutableObject(out ICredentialsDetails mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out ICredentialsDetailsSnc mutableObject)
            {
                mutableObject = ToMutableObject();
            }
            #endregion

            #region Object

            /// <summary>
            /// Identity by ObjectId only; non-ICredentialsDetailsSncSnapshot arguments compare
            /// false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return (obj != null) && (Equals(obj as ICredentialsDetailsSncSnapshot));
            }

            public bool Equals(ICredentialsDetailsSncSnapshot obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            /// <summary>
            /// Masks SncPassword as "xxx", like the mutable class.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(ICredentialsDetailsSncSnapshot)}[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(Mechanism)}={Mechanism}," +
                    $"{nameof(QualityOfProtection)}={QualityOfProtection}," +
                    $"{nameof(PartnerName)}={PartnerName}," +
                    $"{nameof(LibraryPath)}={LibraryPath}," +
                    $"{nameof(SncMyName)}={SncMyName}," +
                    $"{nameof(SncUsername)}={SncUsername}," +
                    $"{nameof(SncPassword)}=xxx" +
                    "]";
            }
        #endregion
        }
        #endregion

        #region CredentialsDetailsUsernamePasswordObject
        /// <summary>
        /// Mutable username/password details. Password is stored as plain text but masked in
        /// ToString.
        /// </summary>
        public sealed class CredentialsDetailsUsernamePasswordImpl :
            BaseConnectionObject,
            ICredentialsDetailsUsernamePassword
        {
            /// <summary>
            /// No defaults: Username and Password stay null until set, and
            /// CredentialsDetailsUsernamePasswordValidator decides whether that is accepted.
            /// </summary>
            public CredentialsDetailsUsernamePasswordImpl(Guid objectId)
            : base(objectId)
            {
            }

            public CredentialsDetailsUsernamePasswordImpl()
            : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies both strings from a snapshot; ToMutableObject and CloneWithNewIds use it.
            /// </summary>
            public CredentialsDetailsUsernamePasswordImpl(ICredentialsDetailsUsernamePasswordSnapshot snapshot)
            : base(snapshot)
            {
                Username = snapshot.Username;
                Password = snapshot.Password;
            }

            #region ICredentialsDetailsUsernamePassword
            /// <summary>
            /// Fixed kind tag that tells these details apart from SNC details.
            /// </summary>
            public ECredentialsDetailsType Type
            {
                get
                {
                    return ECredentialsDetailsType.UsernamePassword;
                }
            }

            public string Username { get; set; }
            public string Password { get; set; }
            #endregion

            #region IValidatable
            /// <summary>
            /// Hooks the username/password validator into Validate, which ToImmutable calls before
            /// building a snapshot.
            /// </summary>
            public override void Validate()
            {
                CredentialsDetailsUsernamePasswordValidator.Validate(this);
            }
            #endregion

            #region IConvertibleMutable<ICredentialsDetailsUsernamePasswordSnapshot, ICredentialsDetailsUsernamePassword>
            /// <summary>
            /// Validates, then returns the private snapshot type through its interface.
            /// </summary>
            public ICredentialsDetailsUsernamePasswordSnapshot ToImmutable()
            {
                Validate();

                return new CredentialsDetailsUsernamePasswordSnapshotImpl(this);
            }

            /// <summary>
            /// Overload for code that expects the general details snapshot; it validates as well.
            /// </summary>
            public void ToImmutable(out ICredentialsDetailsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out ICredentialsDetailsUsernamePasswordSnapshot immutable)
            {
                immutable = ToImmutable();
            }
        #endregion

        #region Object

        /// <summary>
        /// Identity by ObjectId only; arguments of other types compare false.
        /// </summary>
        public override bool Equals(object obj)
            {
                return (obj != null) && (Equals(obj as ICredentialsDetailsUsernamePassword));
            }

            public bool Equals(ICredentialsDetailsUsernamePassword obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            /// <summary>
            /// Prints the kind and username, with the password replaced by "xxx".
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(ICredentialsDetailsUsernamePassword)}[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(Type)}={Type}," +
                    $"{nameof(Username)}={Username}," +
                    $"{nameof(Password)}=xxx" +
                    "]";
            }
        #endregion
        }

        /// <summary>
        /// Private, so instances exist only through ToImmutable of
        /// CredentialsDetailsUsernamePasswordImpl.
        /// </summary>
        private sealed class CredentialsDetailsUsernamePasswordSnapshotImpl :
            BaseConnectionObjectSnapshot,
            ICredentialsDetailsUsernamePasswordSnapshot
        {
            public CredentialsDetailsUsernamePasswordSnapshotImpl(ICredentialsDetailsUsernamePassword obj)
            : base(obj)
            {
                Username = obj.Username;
                Password = obj.Password;
            }

            #region ICredentialsDetailsUsernamePasswordSnapshot
            public ECredentialsDetailsType Type
            {
                get
                {
                    return ECredentialsDetailsType.UsernamePassword;
                }
            }

            /// <summary>
            /// The username is what CredentialsSnapshotImpl.ShortDescription shows for these
            /// credentials.
            /// </summary>
            public string ShortDescription
            {
                get
                {
                    return Username;
                }
            }


            public string Username { get; }
            public string Password { get; }

            /// <summary>
            /// Any non-username/password details compare unequal. Username and Password are
            /// compared ordinally, ObjectId not at all.
            /// </summary>
            public bool IsContentEqualWith(ICredentialsDetailsSnapshot other)
            {
                if (!(other is ICredentialsDetailsUsernamePasswordSnapshot otherAsExpectedType))
                {
                    return false;
                }

                if (ReferenceEquals(this, otherAsExpectedType)) return true;

                return
                    object.Equals(Type, otherAsExpectedType.Type) &&
                    object.Equals(Username, otherAsExpectedType.Username) &&
                    object.Equals(Password, otherAsExpectedType.Password);
            }

            /// <summary>
            /// Assigns a new Guid to a mutable copy and validates it again through ToImmutable.
            /// </summary>
            public ICredentialsDetailsSnapshot CloneWithNewIds()
            {
                ICredentialsDetailsUsernamePassword cloneObj = ToMutableObject();
                cloneObj.ObjectId = Guid.NewGuid();
                return cloneObj.ToImmutable();
            }
            #endregion

            #region IContraVarianceConvertibleImmutable<ICredentialsDetailsUsernamePassword>

            /// <summary>
            /// Each call returns a fresh mutable copy of this snapshot's values.
            /// </summary>
            public ICredentialsDetailsUsernamePassword ToMutableObject()
            {
                return new CredentialsDetailsUsernamePasswordImpl(this);
            }

            public void ToMutableObject(out ICredentialsDetails mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out ICredentialsDetailsUsernamePassword mutableObject)
            {
                mutableObject = ToMutableObject();
            }
            #endregion

            #region Object

            /// <summary>
            /// Identity by ObjectId only, as in the mutable class.
            /// </summary>
            public override bool Equals(object obj)
            {
                return (obj != null) && (Equals(obj as ICredentialsDetailsUsernamePasswordSnapshot));
            }

            public bool Equals(ICredentialsDetailsUsernamePasswordSnapshot obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }
            /// <summary>
            /// Masks Password as "xxx", like the mutable class.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(ICredentialsDetailsUsernamePasswordSnapshot)}[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(Type)}={Type}," +
                    $"{nameof(Username)}={Username}," +
                    $"{nameof(Password)}=xxx" +
                    "]";
            }
        #endregion
        }
        #endregion

    }
}
