/*
 * Creates and converts export settings for several target formats: ACL with its None, Append and
 * Execute script settings, AuditExchange with its SAP mappings, CSV, MS SQL Server and SQLite.
 * Each format has a private mutable class and a private snapshot class, so callers only ever see
 * interface types, and they get new objects from the public static methods at the end. Those
 * methods fill in format defaults and either a fresh or a given Guid. ToImmutable runs the
 * format's validator and then copies the mutable object into a snapshot. ToMutableObject copies a
 * snapshot back into a new mutable object, and nested script settings or mappings are converted
 * along with their owner. Equality and hash codes in every class depend on ObjectId alone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.ExportSettings.VariableData.Base;
using fentaVel.Common.Models.ExportSettings.VariableData.Collections;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.AclScriptSettings;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Extensions;

namespace fentaVel.Common.Models.ExportSettings.VariableData
{
    /// <summary>
    /// Factory class for creating instances of various export settings related to target formats.
    /// </summary>
    public static class ExportSettingsFactory
    {
        #region ACL

        /// <summary>
        /// Mutable ACL settings. They build on the shared file-export base, so the prefix, Unicode
        /// and destination folder values come from there, and this class adds the ACL-only options
        /// plus one nested script-settings object that can be replaced at any time through its
        /// setter.
        /// </summary>
        private sealed class AclExportSettingsImpl : BaseFileExportSettings, IAclExportSettings
        {
            /// <summary>
            /// The defaults below apply only to objects created from a Guid. The snapshot
            /// constructor further down sets every ACL field from the snapshot instead, so a change
            /// here never affects settings restored from a snapshot.
            /// </summary>
            public AclExportSettingsImpl(Guid objectId) : base(objectId)
            {
                UnicodeProjectFiles = false;
                AbsolutePaths = false;
                AutoWordWrap = true;
                WordWrapAfter = 20;
                UsePackageAsFilenamePrefix = true;
                UseTechnicalNamesAsDescription = false;
                // Each new ACL settings object gets its own None script settings, with its own new
                // Guid, so ScriptSettings is non-null right after construction and two ACL objects
                // never share one script-settings instance by default.
                ScriptSettings = AclScriptSettingsNone();
            }

            /// <summary>
            /// Chains to the Guid constructor with Guid.NewGuid(), so the defaults above still
            /// apply and each call produces a distinct ObjectId, which also means a distinct
            /// identity for Equals and GetHashCode.
            /// </summary>
            public AclExportSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable object from a snapshot. The snapshot goes to the base constructor
            /// for the shared base-class state, and only the ACL-specific fields are copied here.
            /// The constructor is internal and is reached from
            /// AclExportSettingsSnapshotImpl.ToMutableObject.
            /// </summary>
            internal AclExportSettingsImpl(IAclExportSettingsSnapshot obj) : base(obj)
            {
                UnicodeProjectFiles = obj.UnicodeProjectFiles;
                // The nested script settings are turned back into their own mutable form instead
                // of being stored as a snapshot, because the ScriptSettings property here is typed
                // as the mutable IAclScriptSettings interface.
                ScriptSettings = obj.ScriptSettings.AsMutable();
                AbsolutePaths = obj.AbsolutePaths;
                AutoWordWrap = obj.AutoWordWrap;
                WordWrapAfter = obj.WordWrapAfter;
                UsePackageAsFilenamePrefix = obj.UsePackageAsFilenamePrefix;
                UseTechnicalNamesAsDescription = obj.UseTechnicalNamesAsDescription;
            }

            /// <summary>
            /// Fixed per class rather than stored, so the target format can never disagree with the
            /// concrete type, and it is not copied between mutable and snapshot forms.
            /// </summary>
            public override ETargetFormat TargetFormatType => ETargetFormat.Acl;

            public bool UnicodeProjectFiles { get; set; }
            public IAclScriptSettings ScriptSettings { get; set; }
            public bool AbsolutePaths { get; set; }
            public bool AutoWordWrap { get; set; }
            /// <summary>
            /// Nullable, so a wrap width can be left unset. A new object starts at 20 with
            /// AutoWordWrap true, and a restored object takes whatever the snapshot holds, null
            /// included.
            /// </summary>
            public int? WordWrapAfter { get; set; }
            public bool UsePackageAsFilenamePrefix { get; set; }
            public bool UseTechnicalNamesAsDescription { get; set; }

            /// <summary>
            /// Delegates all checks to the ACL validator. ToImmutable calls this first, so any rule
            /// added to that validator blocks snapshot creation for invalid settings.
            /// </summary>
            public override void Validate()
            {
                Validators.AclExportSettingsValidator.Validate(this);
            }

            /// <summary>
            /// Validation runs before the snapshot is built, so if the validator throws, no
            /// snapshot exists. The snapshot constructor also calls AsImmutable on ScriptSettings,
            /// which converts the nested script settings in the same step.
            /// </summary>
            public IAclExportSettingsSnapshot ToImmutable()
            {
                Validate();
                return new AclExportSettingsSnapshotImpl(this);
            }

            /// <summary>
            /// The out-parameter overloads let code that holds only the base or file-export type
            /// ask for a snapshot. Each one forwards to the typed ToImmutable above, so validation
            /// and copying stay in one place.
            /// </summary>
            public override void ToImmutable(out IExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IFileExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IAclExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// The `as` cast gives null for any object that does not implement IAclExportSettings,
            /// and the typed Equals then returns false. The explicit null check only short-circuits
            /// that path.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclExportSettings);
            }

            /// <summary>
            /// Identity is the ObjectId alone. Two ACL settings with the same Guid but different
            /// options compare equal, while two objects with identical options but different Guids
            /// do not.
            /// </summary>
            public bool Equals(IAclExportSettings obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Uses the same ObjectId as Equals, which keeps hashing consistent with equality in
            /// dictionaries and hash sets.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Lists the shared base values followed by the ACL ones, and ScriptSettings is shown
            /// through that object's own ToString, which prints its ObjectId and script settings
            /// type.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(IAclExportSettings)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(DestinationFolder)}={DestinationFolder}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(UnicodeProjectFiles)}={UnicodeProjectFiles}," +
                    $"{nameof(ScriptSettings)}={ScriptSettings}," +
                    $"{nameof(AbsolutePaths)}={AbsolutePaths}," +
                    $"{nameof(AutoWordWrap)}={AutoWordWrap}," +
                    $"{nameof(WordWrapAfter)}={WordWrapAfter}," +
                    $"{nameof(UsePackageAsFilenamePrefix)}={UsePackageAsFilenamePrefix}," +
                    $"{nameof(UseTechnicalNamesAsDescription)}={UseTechnicalNamesAsDescription}]";
            }
        }

        /// <summary>
        /// Read-only copy of the ACL settings. It can be created only by
        /// AclExportSettingsImpl.ToImmutable, which validates first, so every instance starts from
        /// settings that have passed the ACL validator.
        /// </summary>
        private sealed class AclExportSettingsSnapshotImpl : BaseFileExportSettingsSnapshot, IAclExportSettingsSnapshot
        {
            /// <summary>
            /// Copies each ACL field from the mutable settings at the moment of the call. Later
            /// changes to the mutable object do not reach this snapshot, except through any
            /// reference types that the copied objects share.
            /// </summary>
            internal AclExportSettingsSnapshotImpl(IAclExportSettings settings) : base(settings)
            {
                UnicodeProjectFiles = settings.UnicodeProjectFiles;
                // The nested script settings are converted with AsImmutable, so the snapshot holds
                // an IAclScriptSettingsSnapshot rather than a reference to the mutable
                // script-settings object.
                ScriptSettings = settings.ScriptSettings.AsImmutable();
                AbsolutePaths = settings.AbsolutePaths;
                AutoWordWrap = settings.AutoWordWrap;
                WordWrapAfter = settings.WordWrapAfter;
                UsePackageAsFilenamePrefix = settings.UsePackageAsFilenamePrefix;
                UseTechnicalNamesAsDescription = settings.UseTechnicalNamesAsDescription;
            }

            public override ETargetFormat TargetFormatType => ETargetFormat.Acl;

            /// <summary>
            /// Get-only auto-properties, which are assigned only in the constructor, so the
            /// snapshot's own fields cannot change after it is built.
            /// </summary>
            public bool UnicodeProjectFiles { get; }
            public IAclScriptSettingsSnapshot ScriptSettings { get; }
            public bool AbsolutePaths { get; }
            public bool AutoWordWrap { get; }
            public int? WordWrapAfter { get; }
            public bool UsePackageAsFilenamePrefix { get; }
            public bool UseTechnicalNamesAsDescription { get; }

            /// <summary>
            /// Returns a new mutable object on every call and runs no validation here. Two calls
            /// give two separate objects that share this snapshot's ObjectId and therefore compare
            /// equal.
            /// </summary>
            public IAclExportSettings ToMutableObject()
            {
                return new AclExportSettingsImpl(this);
            }

            /// <summary>
            /// Base-typed out overloads, so code that holds only IExportSettingsSnapshot or
            /// IFileExportSettingsSnapshot can get an editable copy. All of them forward to the
            /// typed method above.
            /// </summary>
            public override void ToMutableObject(out IExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IFileExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IAclExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Compares only against other ACL snapshots through the `as` cast, and any other type
            /// yields false. As with the mutable class, only ObjectId is compared.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclExportSettingsSnapshot);
            }

            public bool Equals(IAclExportSettingsSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IAclExportSettingsSnapshot)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(DestinationFolder)}={DestinationFolder}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(UnicodeProjectFiles)}={UnicodeProjectFiles}," +
                    $"{nameof(ScriptSettings)}={ScriptSettings}," +
                    $"{nameof(AbsolutePaths)}={AbsolutePaths}," +
                    $"{nameof(AutoWordWrap)}={AutoWordWrap}," +
                    $"{nameof(WordWrapAfter)}={WordWrapAfter}," +
                    $"{nameof(UsePackageAsFilenamePrefix)}={UsePackageAsFilenamePrefix}," +
                    $"{nameof(UseTechnicalNamesAsDescription)}={UseTechnicalNamesAsDescription}]";
            }
        }

        /// <summary>
        /// Mutable script settings of the Append kind. They carry a single ScriptFolder value, and
        /// SettingsType reports Append so that code holding the base IAclScriptSettings can tell
        /// the kinds apart.
        /// </summary>
        private sealed class AclScriptSettingsAppendImpl :
            BaseAclScriptSettings,
            IAclScriptSettingsAppend
        {
            /// <summary>
            /// No Append-specific defaults are set, so ScriptFolder starts as null until a caller
            /// assigns it.
            /// </summary>
            public AclScriptSettingsAppendImpl(Guid objectId) : base(objectId)
            {
            }

            public AclScriptSettingsAppendImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Passes the snapshot to the base constructor, then copies the folder. It is reached
            /// from the Append snapshot's ToMutableObject and indirectly from AsMutable when an ACL
            /// settings object is restored.
            /// </summary>
            internal AclScriptSettingsAppendImpl(IAclScriptSettingsAppendSnapshot snapshot) : base(snapshot)
            {
                ScriptFolder = snapshot.ScriptFolder;
            }

            #region Append

            public string ScriptFolder { get; set; }

            #endregion

            /// <summary>
            /// Fixed per class, like TargetFormatType on the export settings, so the kind always
            /// matches the concrete type.
            /// </summary>
            public override EAclScriptSettings SettingsType => EAclScriptSettings.Append;

            public override void Validate()
            {
                Validators.AclScriptSettingsAppendValidator.Validate(this);
            }

            /// <summary>
            /// Runs the Append validator first, so a folder value that the validator rejects stops
            /// the conversion before a snapshot is built. The owning ACL settings reach this
            /// through AsImmutable.
            /// </summary>
            public IAclScriptSettingsAppendSnapshot ToImmutable()
            {
                Validate();
                return new AclScriptSettingsAppendSnapshotImpl(this);
            }

            public override void ToImmutable(out IAclScriptSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IAclScriptSettingsAppendSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Equality is by ObjectId, so replacing an ACL object's ScriptSettings with a new
            /// Append object counts as a different value even when the folder is the same.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclScriptSettingsAppend);
            }

            public bool Equals(IAclScriptSettingsAppend obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IAclScriptSettingsAppend)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(ScriptFolder)}={ScriptFolder}," +
                    $"{nameof(SettingsType)}={SettingsType}]";
            }
        }

        /// <summary>
        /// Read-only Append script settings, created only by
        /// AclScriptSettingsAppendImpl.ToImmutable after validation. The folder is copied once in
        /// the constructor.
        /// </summary>
        private sealed class AclScriptSettingsAppendSnapshotImpl : BaseAclScriptSettingsSnapshot,
            IAclScriptSettingsAppendSnapshot
        {
            internal AclScriptSettingsAppendSnapshotImpl(IAclScriptSettingsAppend obj) : base(obj)
            {
                ScriptFolder = obj.ScriptFolder;
            }

            #region Append

            public string ScriptFolder { get; }

            #endregion

            public override EAclScriptSettings SettingsType => EAclScriptSettings.Append;

            /// <summary>
            /// Builds a new mutable Append object with the same ObjectId. The ACL snapshot
            /// constructor relies on this path when a whole ACL snapshot is turned back into a
            /// mutable object.
            /// </summary>
            public IAclScriptSettingsAppend ToMutableObject()
            {
                return new AclScriptSettingsAppendImpl(this);
            }

            /// <summary>
            /// The base-typed overload lets code that holds only IAclScriptSettingsSnapshot convert
            /// without knowing the kind, and the result keeps the Append kind.
            /// </summary>
            public override void ToMutableObject(out IAclScriptSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IAclScriptSettingsAppend mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclScriptSettingsAppendSnapshot);
            }

            public bool Equals(IAclScriptSettingsAppendSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IAclScriptSettingsAppendSnapshot)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(ScriptFolder)}={ScriptFolder}," +
                    $"{nameof(SettingsType)}={SettingsType}]";
            }
        }

        /// <summary>
        /// Mutable script settings of the Execute kind, holding a script folder, a script name and
        /// the executable value. All three are plain strings that start as null.
        /// </summary>
        private sealed class AclScriptSettingsExecuteImpl :
            BaseAclScriptSettings, IAclScriptSettingsExecute
        {
            public AclScriptSettingsExecuteImpl(Guid objectId) : base(objectId)
            {
            }

            public AclScriptSettingsExecuteImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies all three Execute fields from the snapshot after the base constructor has
            /// handled the shared part, so a round trip through a snapshot keeps every Execute
            /// value.
            /// </summary>
            internal AclScriptSettingsExecuteImpl(IAclScriptSettingsExecuteSnapshot snapshot) : base(snapshot)
            {
                ScriptFolder = snapshot.ScriptFolder;
                ExecuteScriptName = snapshot.ExecuteScriptName;
                AclExecuteable = snapshot.AclExecuteable;
            }

            #region Execute

            public string ScriptFolder { get; set; }

            public string ExecuteScriptName { get; set; }

            public string AclExecuteable { get; set; }

            #endregion

            /// <summary>
            /// Reports Execute for code that holds only the base interface, matching the concrete
            /// type.
            /// </summary>
            public override EAclScriptSettings SettingsType => EAclScriptSettings.Execute;

            public override void Validate()
            {
                Validators.AclScriptSettingsExecuteValidator.Validate(this);
            }

            /// <summary>
            /// Runs the Execute validator before copying, so the validator decides which
            /// combinations of folder, script name and executable a snapshot may hold.
            /// </summary>
            public IAclScriptSettingsExecuteSnapshot ToImmutable()
            {
                Validate();
                return new AclScriptSettingsExecuteSnapshotImpl(this);
            }

            public override void ToImmutable(out IAclScriptSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IAclScriptSettingsExecuteSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclScriptSettingsExecute);
            }

            /// <summary>
            /// Compares ObjectId only, so the three string fields play no part in equality.
            /// </summary>
            public bool Equals(IAclScriptSettingsExecute obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IAclScriptSettingsExecute)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(ScriptFolder)}={ScriptFolder}," +
                    $"{nameof(ExecuteScriptName)}={ExecuteScriptName}," +
                    $"{nameof(SettingsType)}={SettingsType}]";
            }
        }

        /// <summary>
        /// Read-only Execute script settings, created only from a mutable Execute object inside
        /// ToImmutable after the validator has run.
        /// </summary>
        private sealed class AclScriptSettingsExecuteSnapshotImpl : BaseAclScriptSettingsSnapshot,
            IAclScriptSettingsExecuteSnapshot
        {
            /// <summary>
            /// Takes a snapshot of all three strings. Strings are immutable in .NET, so the copy
            /// cannot change afterwards.
            /// </summary>
            internal AclScriptSettingsExecuteSnapshotImpl(IAclScriptSettingsExecute obj) : base(obj)
            {
                ScriptFolder = obj.ScriptFolder;
                ExecuteScriptName = obj.ExecuteScriptName;
                AclExecuteable = obj.AclExecuteable;
            }

            #region Execute

            public string ScriptFolder { get; }

            public string ExecuteScriptName { get; }

            public string AclExecuteable { get; }

            #endregion

            public override EAclScriptSettings SettingsType => EAclScriptSettings.Execute;

            /// <summary>
            /// Returns a new mutable Execute object that keeps this snapshot's ObjectId, which
            /// means it compares equal to any other copy made from the same snapshot.
            /// </summary>
            public IAclScriptSettingsExecute ToMutableObject()
            {
                return new AclScriptSettingsExecuteImpl(this);
            }

            public override void ToMutableObject(out IAclScriptSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IAclScriptSettingsExecute mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclScriptSettingsExecuteSnapshot);
            }

            public bool Equals(IAclScriptSettingsExecuteSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IAclScriptSettingsExecute)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(ScriptFolder)}={ScriptFolder}," +
                    $"{nameof(ExecuteScriptName)}={ExecuteScriptName}," +
                    $"{nameof(SettingsType)}={SettingsType}]";
            }
        }

        /// <summary>
        /// Mutable script settings of the None kind. They carry no fields of their own, and new ACL
        /// settings use this kind as their default ScriptSettings.
        /// </summary>
        private sealed class AclScriptSettingsNoneImpl :
            BaseAclScriptSettings, IAclScriptSettingsNone
        {
            public AclScriptSettingsNoneImpl(Guid objectId) : base(objectId)
            {
            }

            public AclScriptSettingsNoneImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Nothing is copied beyond what the base constructor handles, because the None kind
            /// has no extra state.
            /// </summary>
            internal AclScriptSettingsNoneImpl(IAclScriptSettingsNoneSnapshot snapshot) : base(snapshot)
            {
            }

            public override EAclScriptSettings SettingsType => EAclScriptSettings.None;

            /// <summary>
            /// Still runs its own validator, so ToImmutable stays uniform across all three script
            /// settings kinds.
            /// </summary>
            public override void Validate()
            {
                Validators.AclScriptSettingsNoneValidator.Validate(this);
            }

            /// <summary>
            /// Validates and then wraps this object, in the same way as the other kinds. The ACL
            /// snapshot constructor reaches this through AsImmutable while ScriptSettings still
            /// holds the default None object.
            /// </summary>
            public IAclScriptSettingsNoneSnapshot ToImmutable()
            {
                Validate();
                return new AclScriptSettingsNoneSnapshotImpl(this);
            }

            public override void ToImmutable(out IAclScriptSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IAclScriptSettingsNoneSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclScriptSettingsNone);
            }

            public bool Equals(IAclScriptSettingsNone obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IAclScriptSettingsNone)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(SettingsType)}={SettingsType}]";
            }
        }

        /// <summary>
        /// Read-only None script settings, created only by AclScriptSettingsNoneImpl.ToImmutable.
        /// </summary>
        private sealed class AclScriptSettingsNoneSnapshotImpl : BaseAclScriptSettingsSnapshot,
            IAclScriptSettingsNoneSnapshot
        {
            internal AclScriptSettingsNoneSnapshotImpl(IAclScriptSettingsNone obj) : base(obj)
            {
            }

            public override EAclScriptSettings SettingsType => EAclScriptSettings.None;

            /// <summary>
            /// Returns a new mutable None object with the same ObjectId, so the ACL settings
            /// restored from a snapshot keep the identity of their original None object.
            /// </summary>
            public IAclScriptSettingsNone ToMutableObject()
            {
                return new AclScriptSettingsNoneImpl(this);
            }

            public override void ToMutableObject(out IAclScriptSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IAclScriptSettingsNone mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclScriptSettingsNoneSnapshot);
            }

            public bool Equals(IAclScriptSettingsNoneSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IAclScriptSettingsNoneSnapshot)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(SettingsType)}={SettingsType}]";
            }
        }
        #endregion ACL

        #region AuditExchange

        /// <summary>
        /// Mutable AuditExchange settings. They derive from the plain export base rather than the
        /// file-export base, so there is no destination folder, and they own a collection of SAP
        /// mappings that callers can read but can only extend through Add.
        /// </summary>
        private sealed class AuditExchangeExportSettingsImpl : BaseExportSettings, IAuditExchangeExportSettings
        {
            /// <summary>
            /// Private collection created once for each object. Every mapping added through Add is
            /// stored here, and AxMappings reads from it.
            /// </summary>
            private SapAxMappingsCollection SapAxMappingsCollection { get; } = new SapAxMappingsCollection();

            /// <summary>
            /// Sets the base prefix and Unicode flags to AuditExchange defaults, which replace
            /// whatever the base constructor assigned, and starts with an empty mapping collection.
            /// </summary>
            public AuditExchangeExportSettingsImpl(Guid objectId)
                : base(objectId)
            {
                PrefixTableName = true;
                PrefixSystemField = false;
                Unicode = false;
                UseSidSuffix = false;
            }

            public AuditExchangeExportSettingsImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable object from a snapshot. Besides the flag, the mappings are
            /// converted back to mutable form and added to the new, empty collection.
            /// </summary>
            internal AuditExchangeExportSettingsImpl(IAuditExchangeExportSettingsSnapshot snapshot)
                : base(snapshot)
            {
                UseSidSuffix = snapshot.UseSidSuffix;
                // AsMutableList turns each mapping snapshot into a mutable mapping. Because Add
                // goes through the collection, whatever rules SapAxMappingsCollection applies when
                // adding also apply while a snapshot is restored.
                Add(snapshot.AxMappings.AsMutableList());
            }

            #region AuditExchange

            public bool UseSidSuffix { get; set; }

            /// <summary>
            /// Exposes the collection's Values as a ReadOnlyCollection, so callers cannot add or
            /// remove mappings through this property. The mapping objects themselves are still
            /// mutable.
            /// </summary>
            public ReadOnlyCollection<ISapAuditExchangeMapping> AxMappings => SapAxMappingsCollection.Values;

            public override ETargetFormat TargetFormatType => ETargetFormat.AuditExchange;

            /// <summary>
            /// The only way to add mappings. It hands the whole list to the collection, so the
            /// collection's own Add decides how duplicates or null entries are treated.
            /// </summary>
            public void Add(IList<ISapAuditExchangeMapping> mappings)
            {
                SapAxMappingsCollection.Add(mappings);
            }

            #endregion

            public override void Validate()
            {
                Validators.AuditExchangeExportSettingsValidator.Validate(this);
            }

            /// <summary>
            /// Validates before copying, so the AuditExchange validator, which can see AxMappings,
            /// runs before the snapshot converts each mapping.
            /// </summary>
            public IAuditExchangeExportSettingsSnapshot ToImmutable()
            {
                Validate();
                return new AuditExchangeExportSettingsSnapshotImpl(this);
            }

            public override void ToImmutable(out IExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IAuditExchangeExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAuditExchangeExportSettings);
            }

            public bool Equals(IAuditExchangeExportSettings obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Prints the number of mappings rather than their contents. For example, settings
            /// holding three mappings show AxMappings=3.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(IAuditExchangeExportSettings)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(UseSidSuffix)}={UseSidSuffix}," +
                    $"{nameof(AxMappings)}={AxMappings.Count}]";
            }
        }
        /// <summary>
        /// Read-only AuditExchange settings, created only by
        /// AuditExchangeExportSettingsImpl.ToImmutable. The mapping list is fixed when the snapshot
        /// is built.
        /// </summary>
        private sealed class AuditExchangeExportSettingsSnapshotImpl : BaseExportSettingsSnapshot,
            IAuditExchangeExportSettingsSnapshot
        {
            internal AuditExchangeExportSettingsSnapshotImpl(IAuditExchangeExportSettings settings)
                : base(settings)
            {
                UseSidSuffix = settings.UseSidSuffix;
                // AsImmutableList converts each mapping into its snapshot form, and the result is
                // wrapped in a ReadOnlyCollection, so the snapshot holds no mutable mapping
                // objects and offers no way to change the list.
                AxMappings = new ReadOnlyCollection<ISapAuditExchangeMappingSnapshot>(settings.AxMappings.AsImmutableList());
            }

            #region AuditExchange

            public bool UseSidSuffix { get; }

            public ReadOnlyCollection<ISapAuditExchangeMappingSnapshot> AxMappings { get; }

            public override ETargetFormat TargetFormatType => ETargetFormat.AuditExchange;

            #endregion

            /// <summary>
            /// Returns a new mutable object whose mapping collection is rebuilt from this
            /// snapshot's mappings through the internal constructor above.
            /// </summary>
            public IAuditExchangeExportSettings ToMutableObject()
            {
                return new AuditExchangeExportSettingsImpl(this);
            }

            public override void ToMutableObject(out IExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IAuditExchangeExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAuditExchangeExportSettingsSnapshot);
            }

            public bool Equals(IAuditExchangeExportSettingsSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IAuditExchangeExportSettingsSnapshot)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(UseSidSuffix)}={UseSidSuffix}," +
                    $"{nameof(AxMappings)}={AxMappings.Count}]";
            }
        }
        /// <summary>
        /// Mutable mapping between an SAP connection and an analytic activity. It holds connection,
        /// activity, analytic and parameter identifiers, and its three name strings are never
        /// returned as null.
        /// </summary>
        private sealed class SapAuditExchangeMappingImpl : BaseValidatableObject, ISapAuditExchangeMapping
        {
            /// <summary>
            /// Backing fields for the three name properties. They are private so that every write
            /// goes through the setters, which turn null into string.Empty.
            /// </summary>
            private string _sapConnectionName;
            private string _activityName;
            private string _analyticName;

            public SapAuditExchangeMappingImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Every property starts from the shared mapping defaults. The three names pass through
            /// their setters, so a null or empty default becomes string.Empty.
            /// </summary>
            public SapAuditExchangeMappingImpl(Guid objectId) : base(objectId)
            {
                SapConnectionId = DefaultValues.SapAuditExchangeMappingDefaultValues.SapConnectionId;
                SapConnectionName = DefaultValues.SapAuditExchangeMappingDefaultValues.SapConnectionName;
                ActivityName = DefaultValues.SapAuditExchangeMappingDefaultValues.ActivityName;
                AnalyticName = DefaultValues.SapAuditExchangeMappingDefaultValues.AnalyticName;
                ActivityId = DefaultValues.SapAuditExchangeMappingDefaultValues.ActivityId;
                AnalyticId = DefaultValues.SapAuditExchangeMappingDefaultValues.AnalyticId;
                ParameterId = DefaultValues.SapAuditExchangeMappingDefaultValues.ParameterId;
            }

            /// <summary>
            /// Copies every field from a mapping snapshot. The names again pass through the
            /// setters, so a null name in a snapshot becomes string.Empty here.
            /// </summary>
            public SapAuditExchangeMappingImpl(ISapAuditExchangeMappingSnapshot immutableObject) : base(immutableObject)
            {
                SapConnectionId = immutableObject.SapConnectionId;
                SapConnectionName = immutableObject.SapConnectionName;
                ActivityName = immutableObject.ActivityName;
                AnalyticName = immutableObject.AnalyticName;
                ActivityId = immutableObject.ActivityId;
                AnalyticId = immutableObject.AnalyticId;
                ParameterId = immutableObject.ParameterId;
            }

            #region SapProperties

            public Guid SapConnectionId { get; set; }

            /// <summary>
            /// The same pattern is used for all three names. The setter stores string.Empty for
            /// null or "", and the getter replaces a null field with string.Empty on first read.
            /// For example, setting the name to null and then reading it returns "".
            /// </summary>
            public string SapConnectionName
            {
                get => _sapConnectionName ?? (_sapConnectionName = string.Empty);
                set => _sapConnectionName = string.IsNullOrEmpty(value) ? string.Empty : value;
            }

            public string ActivityName
            {
                get => _activityName ?? (_activityName = string.Empty);
                set => _activityName = string.IsNullOrEmpty(value) ? string.Empty : value;
            }

            public string AnalyticName
            {
                get => _analyticName ?? (_analyticName = string.Empty);
                set => _analyticName = string.IsNullOrEmpty(value) ? string.Empty : value;
            }

            /// <summary>
            /// ActivityId is a required Guid, while AnalyticId and ParameterId below are nullable,
            /// so only those two can be left unset.
            /// </summary>
            public Guid ActivityId { get; set; }
            public Guid? AnalyticId { get; set; }
            public Guid? ParameterId { get; set; }

            #endregion

            /// <summary>
            /// Delegates to the mapping validator. The owning AuditExchange snapshot triggers this
            /// for each mapping when AsImmutableList converts the list.
            /// </summary>
            public override void Validate()
            {
                Validators.SapAuditExchangeMappingValidator.Validate(this);
            }

            public void ToImmutable(out ISapAuditExchangeMappingSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Validates and then copies. Because the names cannot be null in this class, a
            /// snapshot built here always holds non-null names.
            /// </summary>
            public ISapAuditExchangeMappingSnapshot ToImmutable()
            {
                Validate();
                return new SapAuditExchangeMappingSnapshotImpl(this);
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ISapAuditExchangeMapping);
            }

            public bool Equals(ISapAuditExchangeMapping obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(ISapAuditExchangeMapping)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(SapConnectionId)}={SapConnectionId}," +
                    $"{nameof(SapConnectionName)}={SapConnectionName}," +
                    $"{nameof(ActivityName)}={ActivityName}," +
                    $"{nameof(AnalyticName)}={AnalyticName}," +
                    $"{nameof(ActivityId)}={ActivityId}," +
                    $"{nameof(AnalyticId)}={AnalyticId}," +
                    $"{nameof(ParameterId)}={ParameterId}]";
            }
        }
        /// <summary>
        /// Read-only mapping copy. Its constructor is public, but the class is private to the
        /// factory, and the only place in the factory that creates it is
        /// SapAuditExchangeMappingImpl.ToImmutable.
        /// </summary>
        private sealed class SapAuditExchangeMappingSnapshotImpl : BaseValidatableObjectSnapshot, ISapAuditExchangeMappingSnapshot
        {
            /// <summary>
            /// Copies the values as they are, with no null handling of its own. It depends on the
            /// source mapping for non-null names, which SapAuditExchangeMappingImpl always
            /// provides.
            /// </summary>
            public SapAuditExchangeMappingSnapshotImpl(ISapAuditExchangeMapping obj) : base(obj)
            {
                SapConnectionId = obj.SapConnectionId;
                SapConnectionName = obj.SapConnectionName;
                ActivityName = obj.ActivityName;
                AnalyticName = obj.AnalyticName;
                ActivityId = obj.ActivityId;
                AnalyticId = obj.AnalyticId;
                ParameterId = obj.ParameterId;
            }

            #region SapProperties

            public Guid SapConnectionId { get; }

            public string SapConnectionName { get; }

            public string ActivityName { get; }

            public string AnalyticName { get; }

            public Guid ActivityId { get; }

            public Guid? AnalyticId { get; }

            public Guid? ParameterId { get; }

            #endregion

            public void ToMutableObject(out ISapAuditExchangeMapping mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Builds a new mutable mapping through the copying constructor, so null names would
            /// still come back as string.Empty and the ObjectId is kept.
            /// </summary>
            public ISapAuditExchangeMapping ToMutableObject()
            {
                return new SapAuditExchangeMappingImpl(this);
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ISapAuditExchangeMappingSnapshot);
            }

            /// <summary>
            /// Equality is by ObjectId only, which means two mappings with the same connection and
            /// activity but different Guids count as different entries.
            /// </summary>
            public bool Equals(ISapAuditExchangeMappingSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(ISapAuditExchangeMapping)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(SapConnectionId)}={SapConnectionId}," +
                    $"{nameof(SapConnectionName)}={SapConnectionName}," +
                    $"{nameof(ActivityName)}={ActivityName}," +
                    $"{nameof(AnalyticName)}={AnalyticName}," +
                    $"{nameof(ActivityId)}={ActivityId}," +
                    $"{nameof(AnalyticId)}={AnalyticId}," +
                    $"{nameof(ParameterId)}={ParameterId}]";
            }
        }
        #endregion AuditExchange

        #region CSV

        /// <summary>
        /// Mutable CSV settings on the file-export base. They add header, file-name prefix and
        /// separator options.
        /// </summary>
        private sealed class CsvExportSettingsImpl : BaseFileExportSettings, ICsvExportSettings
        {
            /// <summary>
            /// New CSV settings write a header row made of technical names rather than field
            /// descriptions, put the package in front of file names, and use a semicolon as the
            /// default separator.
            /// </summary>
            public CsvExportSettingsImpl(Guid objectId) : base(objectId)
            {
                CsvHeader = true;
                UseFieldDescriptionAsHeader = false;
                UsePackageAsFilenamePrefix = true;
                FieldSeparator = ";";
            }

            public CsvExportSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Restores every CSV field from the snapshot. Because the defaults are not used on
            /// this path, a separator that was changed before the snapshot was taken is kept.
            /// </summary>
            internal CsvExportSettingsImpl(ICsvExportSettingsSnapshot obj) : base(obj)
            {
                CsvHeader = obj.CsvHeader;
                UseFieldDescriptionAsHeader = obj.UseFieldDescriptionAsHeader;
                UsePackageAsFilenamePrefix = obj.UsePackageAsFilenamePrefix;
                FieldSeparator = obj.FieldSeparator;
            }

            #region ICsvSettings

            public bool CsvHeader { get; set; }

            public bool UseFieldDescriptionAsHeader { get; set; }

            public bool UsePackageAsFilenamePrefix { get; set; }

            /// <summary>
            /// Free-form string, so its length and content are limited only by what the CSV
            /// validator checks.
            /// </summary>
            public string FieldSeparator { get; set; }

            #endregion ICsvSettings

            public override ETargetFormat TargetFormatType => ETargetFormat.Csv;

            /// <summary>
            /// Delegates to the CSV validator. ToImmutable depends on this call happening before
            /// the snapshot is built.
            /// </summary>
            public override void Validate()
            {
                Validators.CsvExportSettingsValidator.Valdiate(this);
            }

            /// <summary>
            /// Validates and then copies the four CSV fields. The shared file-export fields are
            /// left to the base snapshot constructor.
            /// </summary>
            public ICsvExportSettingsSnapshot ToImmutable()
            {
                Validate();
                return new CsvExportSettingsSnapshotImpl(this);
            }

            public override void ToImmutable(out IExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IFileExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out ICsvExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ICsvExportSettings);
            }

            public bool Equals(ICsvExportSettings obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(ICsvExportSettings)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(DestinationFolder)}={DestinationFolder}," +
                    $"{nameof(CsvHeader)}={CsvHeader}," +
                    $"{nameof(UseFieldDescriptionAsHeader)}={UseFieldDescriptionAsHeader}," +
                    $"{nameof(UsePackageAsFilenamePrefix)}={UsePackageAsFilenamePrefix}," +
                    $"{nameof(FieldSeparator)}={FieldSeparator}]";
            }
        }

        /// <summary>
        /// Read-only CSV settings, created only by CsvExportSettingsImpl.ToImmutable.
        /// </summary>
        private sealed class CsvExportSettingsSnapshotImpl : BaseFileExportSettingsSnapshot, ICsvExportSettingsSnapshot
        {
            internal CsvExportSettingsSnapshotImpl(ICsvExportSettings settings) : base(settings)
            {
                CsvHeader = settings.CsvHeader;
                UseFieldDescriptionAsHeader = settings.UseFieldDescriptionAsHeader;
                UsePackageAsFilenamePrefix = settings.UsePackageAsFilenamePrefix;
                FieldSeparator = settings.FieldSeparator;
            }

            #region ICsvSettingsSnapshot

            public bool CsvHeader { get; }

            public bool UseFieldDescriptionAsHeader { get; }

            public bool UsePackageAsFilenamePrefix { get; }

            public string FieldSeparator { get; }

            #endregion ICsvSettingsSnapshot

            public override ETargetFormat TargetFormatType => ETargetFormat.Csv;

            /// <summary>
            /// Returns a new mutable CSV object with this snapshot's ObjectId and values. No
            /// validation runs on this path.
            /// </summary>
            public ICsvExportSettings ToMutableObject()
            {
                return new CsvExportSettingsImpl(this);
            }

            public override void ToMutableObject(out IExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IFileExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out ICsvExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ICsvExportSettingsSnapshot);
            }

            public bool Equals(ICsvExportSettingsSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(ICsvExportSettingsSnapshot)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(DestinationFolder)}={DestinationFolder}," +
                    $"{nameof(CsvHeader)}={CsvHeader}," +
                    $"{nameof(UseFieldDescriptionAsHeader)}={UseFieldDescriptionAsHeader}," +
                    $"{nameof(UsePackageAsFilenamePrefix)}={UsePackageAsFilenamePrefix}," +
                    $"{nameof(FieldSeparator)}={FieldSeparator}]";
            }
        }
        #endregion CSV

        #region MsSqlServer

        /// <summary>
        /// Mutable MS SQL Server settings on the plain export base, so there is no destination
        /// folder. They add download, key, progress, date and schema options.
        /// </summary>
        private sealed class MsSqlServerExportSettingsImpl : BaseExportSettings, IMsSqlServerExportSettings
        {
            /// <summary>
            /// The defaults use SAP primary keys, store dates in their normal form rather than as
            /// integers, turn off initial download and progress writes, and use the "dbo" schema.
            /// </summary>
            public MsSqlServerExportSettingsImpl(Guid objectId)
                : base(objectId)
            {
                InitialDownload = false;
                UsePrimaryKeysOfSap = true;
                WriteProgressToDatabase = false;
                UseIntForDates = false;
                SchemaName = "dbo";
            }

            public MsSqlServerExportSettingsImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Restores all five SQL Server fields from the snapshot, SchemaName included, so a
            /// custom schema survives a round trip.
            /// </summary>
            internal MsSqlServerExportSettingsImpl(IMsSqlServerExportSettingsSnapshot obj)
                : base(obj)
            {
                InitialDownload = obj.InitialDownload;
                UsePrimaryKeysOfSap = obj.UsePrimaryKeysOfSap;
                WriteProgressToDatabase = obj.WriteProgressToDatabase;
                UseIntForDates = obj.UseIntForDates;
                SchemaName = obj.SchemaName;
            }

            public bool InitialDownload { get; set; }
            public bool UsePrimaryKeysOfSap { get; set; }
            public bool WriteProgressToDatabase { get; set; }
            public bool UseIntForDates { get; set; }
            public override ETargetFormat TargetFormatType => ETargetFormat.MsSql;

            /// <summary>
            /// Plain string. Any limits on the schema name come only from the SQL Server validator.
            /// </summary>
            public string SchemaName { get; set; }

            public override void Validate()
            {
                Validators.MsSqlServerExportSettingsValidator.Validate(this);
            }

            /// <summary>
            /// Runs the SQL Server validator and then copies the fields into a snapshot.
            /// </summary>
            public IMsSqlServerExportSettingsSnapshot ToImmutable()
            {
                Validate();
                return new MsSqlServerExportSettingsSnapshotImpl(this);
            }

            public override void ToImmutable(out IExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IMsSqlServerExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerExportSettings);
            }

            public bool Equals(IMsSqlServerExportSettings obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Shows the base values and four of the SQL Server flags.
            /// </summary>
            public override string ToString()
            {
                return
                    $"{nameof(IMsSqlServerExportSettings)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(InitialDownload)}={InitialDownload}," +
                    $"{nameof(UsePrimaryKeysOfSap)}={UsePrimaryKeysOfSap}," +
                    $"{nameof(WriteProgressToDatabase)}={WriteProgressToDatabase}," +
                    $"{nameof(UseIntForDates)}={UseIntForDates}]";
            }
        }

        /// <summary>
        /// Read-only SQL Server settings, created only by
        /// MsSqlServerExportSettingsImpl.ToImmutable.
        /// </summary>
        private sealed class MsSqlServerExportSettingsSnapshotImpl : BaseExportSettingsSnapshot,
            IMsSqlServerExportSettingsSnapshot
        {
            internal MsSqlServerExportSettingsSnapshotImpl(IMsSqlServerExportSettings settings) : base(settings)
            {
                InitialDownload = settings.InitialDownload;
                UsePrimaryKeysOfSap = settings.UsePrimaryKeysOfSap;
                WriteProgressToDatabase = settings.WriteProgressToDatabase;
                UseIntForDates = settings.UseIntForDates;
                SchemaName = settings.SchemaName;
            }

            public bool InitialDownload { get; }
            public bool UsePrimaryKeysOfSap { get; }
            public bool WriteProgressToDatabase { get; }
            public bool UseIntForDates { get; }

            public override ETargetFormat TargetFormatType => ETargetFormat.MsSql;

            public string SchemaName { get; }

            /// <summary>
            /// Returns a new mutable object that carries the schema and flags from this snapshot.
            /// </summary>
            public IMsSqlServerExportSettings ToMutableObject()
            {
                return new MsSqlServerExportSettingsImpl(this);
            }

            public override void ToMutableObject(out IExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IMsSqlServerExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerExportSettingsSnapshot);
            }

            public bool Equals(IMsSqlServerExportSettingsSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(IMsSqlServerExportSettingsSnapshot)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(InitialDownload)}={InitialDownload}," +
                    $"{nameof(UsePrimaryKeysOfSap)}={UsePrimaryKeysOfSap}," +
                    $"{nameof(WriteProgressToDatabase)}={WriteProgressToDatabase}," +
                    $"{nameof(UseIntForDates)}={UseIntForDates}]";
            }
        }
        #endregion MsSqlServer

        #region SQLITE

        /// <summary>
        /// Mutable SQLite settings on the file-export base. They add value trimming and the option
        /// to merge into one database.
        /// </summary>
        private sealed class SqliteExportSettingsImpl : BaseFileExportSettings, ISqliteExportSettings
        {
            /// <summary>
            /// Sets PrefixTableName to true, which replaces the value assigned by the base
            /// constructor, and turns on trimming and merging for new settings.
            /// </summary>
            public SqliteExportSettingsImpl(Guid objectId) : base(objectId)
            {
                PrefixTableName = true;
                TrimValues = true;
                MergeToOneDatabase = true;
            }

            public SqliteExportSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Only the two SQLite fields are copied here. PrefixTableName comes through the base
            /// constructor from the snapshot, so the forced default above does not apply on this
            /// path.
            /// </summary>
            internal SqliteExportSettingsImpl(ISqliteExportSettingsSnapshot obj) : base(obj)
            {
                TrimValues = obj.TrimValues;
                MergeToOneDatabase = obj.MergeToOneDatabase;
            }

            #region ISqlite

            public bool TrimValues { get; set; }
            public bool MergeToOneDatabase { get; set; }

            #endregion

            public override ETargetFormat TargetFormatType => ETargetFormat.Sqlite;

            /// <summary>
            /// Delegates to the SQLite validator, which ToImmutable runs before building a
            /// snapshot.
            /// </summary>
            public override void Validate()
            {
                Validators.SqliteExportSettingsValidator.Valdiate(this);
            }

            /// <summary>
            /// Validates and then copies. The base snapshot constructor takes the shared fields,
            /// and only the two SQLite flags are copied in the snapshot constructor.
            /// </summary>
            public ISqliteExportSettingsSnapshot ToImmutable()
            {
                Validate();
                return new SqliteExportSettingsSnapshotImpl(this);
            }

            public override void ToImmutable(out IExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override void ToImmutable(out IFileExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out ISqliteExportSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ISqliteExportSettings);
            }

            public bool Equals(ISqliteExportSettings obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(ISqliteExportSettings)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(DestinationFolder)}={DestinationFolder}," +
                    $"{nameof(TrimValues)}={TrimValues}," +
                    $"{nameof(MergeToOneDatabase)}={MergeToOneDatabase}]";
            }
        }

        /// <summary>
        /// Read-only SQLite settings, created only by SqliteExportSettingsImpl.ToImmutable.
        /// </summary>
        private sealed class SqliteExportSettingsSnapshotImpl : BaseFileExportSettingsSnapshot, ISqliteExportSettingsSnapshot
        {
            internal SqliteExportSettingsSnapshotImpl(ISqliteExportSettings settings) : base(settings)
            {
                TrimValues = settings.TrimValues;
                MergeToOneDatabase = settings.MergeToOneDatabase;
            }

            #region ISqliteSettingsSnapshot

            public bool TrimValues { get; }

            public bool MergeToOneDatabase { get; }

            #endregion ISqliteSettingsSnapshot

            public override ETargetFormat TargetFormatType => ETargetFormat.Sqlite;

            /// <summary>
            /// Returns a new mutable object with this snapshot's ObjectId, so the copy compares
            /// equal to the object the snapshot was taken from.
            /// </summary>
            public ISqliteExportSettings ToMutableObject()
            {
                return new SqliteExportSettingsImpl(this);
            }

            public override void ToMutableObject(out IExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IFileExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out ISqliteExportSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ISqliteExportSettingsSnapshot);
            }

            public bool Equals(ISqliteExportSettingsSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return
                    $"{nameof(ISqliteExportSettingsSnapshot)}[{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(TargetFormatType)}={TargetFormatType}," +
                    $"{nameof(PrefixTableName)}={PrefixTableName}," +
                    $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                    $"{nameof(Unicode)}={Unicode}," +
                    $"{nameof(DestinationFolder)}={DestinationFolder}," +
                    $"{nameof(TrimValues)}={TrimValues}," +
                    $"{nameof(MergeToOneDatabase)}={MergeToOneDatabase}]";
            }
        }
        #endregion SQLITE

        /// <summary>
        /// Public const, so any assembly that uses it has the value compiled in and needs
        /// rebuilding when it changes.
        /// </summary>
        public const int SapAuditExchangeMappingVersion = 2;

        #region public methods

        /// <summary>
        /// Public entry points. Each pair returns a new mutable object with format defaults, and
        /// the parameterless overload draws a new Guid while the Guid overload lets the caller
        /// choose one.
        /// </summary>
        public static IAclExportSettings AclTargetFormatExportSettings()
        {
            return new AclExportSettingsImpl();
        }

        /// <summary>
        /// Useful when an object must keep a known identity. Because equality is by ObjectId, an
        /// object created here compares equal to any other settings object of the same kind that
        /// has the same Guid.
        /// </summary>
        public static IAclExportSettings AclTargetFormatExportSettings(Guid objectId)
        {
            return new AclExportSettingsImpl(objectId);
        }

        /// <summary>
        /// Script settings can be created on their own and assigned to an ACL object's
        /// ScriptSettings. This replaces the None object that the ACL constructor creates by
        /// default.
        /// </summary>
        public static IAclScriptSettingsNone AclScriptSettingsNone()
        {
            return new AclScriptSettingsNoneImpl();
        }

        public static IAclScriptSettingsNone AclScriptSettingsNone(Guid objectId)
        {
            return new AclScriptSettingsNoneImpl(objectId);
        }

        /// <summary>
        /// Creates an Append kind with a null ScriptFolder, which the caller fills in before
        /// ToImmutable runs the Append validator.
        /// </summary>
        public static IAclScriptSettingsAppend AclScriptSettingsAppend()
        {
            return new AclScriptSettingsAppendImpl();
        }

        public static IAclScriptSettingsAppend AclScriptSettingsAppend(Guid objectId)
        {
            return new AclScriptSettingsAppendImpl(objectId);
        }

        /// <summary>
        /// Creates an Execute kind whose three strings start as null.
        /// </summary>
        public static IAclScriptSettingsExecute AclScriptSettingsExecute()
        {
            return new AclScriptSettingsExecuteImpl();
        }

        public static IAclScriptSettingsExecute AclScriptSettingsExecute(Guid objectId)
        {
            return new AclScriptSettingsExecuteImpl(objectId);
        }

        /// <summary>
        /// Creates AuditExchange settings with an empty mapping list. Mappings made with
        /// SapAuditExchangeMapping below are added through Add.
        /// </summary>
        public static IAuditExchangeExportSettings AuditExchangeExportSettings()
        {
            return new AuditExchangeExportSettingsImpl();
        }

        public static IAuditExchangeExportSettings AuditExchangeExportSettings(Guid objectId)
        {
            return new AuditExchangeExportSettingsImpl(objectId);
        }

        /// <summary>
        /// Creates a mapping that starts from the shared mapping defaults, with its names
        /// normalised so they are never null.
        /// </summary>
        public static ISapAuditExchangeMapping SapAuditExchangeMapping()
        {
            return new SapAuditExchangeMappingImpl();
        }

        public static ISapAuditExchangeMapping SapAuditExchangeMapping(Guid objectId)
        {
            return new SapAuditExchangeMappingImpl(objectId);
        }

        /// <summary>
        /// Creates CSV settings with a header row and a semicolon separator.
        /// </summary>
        public static ICsvExportSettings CsvExportSettings()
        {
            return new CsvExportSettingsImpl();
        }

        public static ICsvExportSettings CsvExportSettings(Guid objectId)
        {
            return new CsvExportSettingsImpl(objectId);
        }

        /// <summary>
        /// Creates SQLite settings with table-name prefixing, trimming and merging turned on.
        /// </summary>
        public static ISqliteExportSettings SqliteExportSettings()
        {
            return new SqliteExportSettingsImpl();
        }

        public static ISqliteExportSettings SqliteExportSettings(Guid objectId)
        {
            return new SqliteExportSettingsImpl(objectId);
        }

        /// <summary>
        /// Creates SQL Server settings that use the "dbo" schema and SAP primary keys.
        /// </summary>
        public static IMsSqlServerExportSettings MsSqlServerExportSettings()
        {
            return new MsSqlServerExportSettingsImpl();
        }

        public static IMsSqlServerExportSettings MsSqlServerExportSettings(Guid objectId)
        {
            return new MsSqlServerExportSettingsImpl(objectId);
        }

        #endregion public methods

    }
}
