/*
 * Creates the export settings objects for five target formats (Acl, AuditExchange, Csv,
 * MsSqlServer, Sqlite), each as a pair of private nested classes: an editable settings class and a
 * read-only snapshot class. Callers reach them only through the public static creators, which
 * return interface types, so the concrete classes never leave this factory. A new editable object
 * starts with format-specific defaults. Its ToImmutable runs that format's validator and then
 * copies the values into a new snapshot. A snapshot's ToMutableObject copies the values back into
 * a fresh editable object without validating. In every class, equality and hashing use ObjectId
 * alone, so two objects with the same identifier compare equal whatever their settings hold.
 */
namespace fentaVel.Common.Models.ExportSettings.MasterData
{
    using System;
    using Base;
    using Interfaces;
    using DataStructure.Interfaces.Base;
    using Validators;

    /// <summary>
    /// Holds ten private classes and ten public creators, two creators per format. Only the
    /// creators are visible outside, so code elsewhere works with the interfaces and can't
    /// construct or subclass the implementations directly.
    /// </summary>
    public static class ExportSettingsMasterDataFactory
    {
        // ReSharper disable once ClassTooBig
        private sealed class AclExportSettingsMasterDataImpl : BaseFileExportSettingsMasterData, IAclExportSettingsMasterData
        {
            #region Constructors

            /// <summary>
            /// Starts a new Acl settings object with the caller's identifier and fills the Acl
            /// defaults. Word wrap is on with a limit of 20, the package name is used as the file
            /// name prefix, both paths are empty and the remaining Acl flags are off. The shared
            /// prefix and Unicode settings are left as the base constructor sets them.
            /// </summary>
            public AclExportSettingsMasterDataImpl(Guid objectId)
                : base(objectId)
            {
                UnicodeProjectFiles = false;
                AbsolutePaths = false;
                AutoWordWrap = true;
                // Twenty is only the starting value for brand-new objects. The property is
                // nullable, and the snapshot constructor below copies a null limit through
                // unchanged.
                WordWrapAfter = 20;
                // Empty strings instead of null, so a fresh object holds no null path until a
                // caller assigns one.
                ScriptPath = string.Empty;
                AclExecuteablePath = string.Empty;
                UsePackageAsFilenamePrefix = true;
                UseTechnicalNamesAsDescription = false;
            }

            /// <summary>
            /// Draws a fresh Guid, so each call yields an object with its own identity, and under
            /// the ObjectId-based Equals it differs from every object created earlier.
            /// </summary>
            public AclExportSettingsMasterDataImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds an editable copy from a snapshot; the snapshot's ToMutableObject is its
            /// only caller in this factory. The snapshot is handed to the base constructor for the
            /// shared settings, and each Acl-specific value is copied below, so none of the
            /// defaults from the Guid constructor apply on this path.
            /// </summary>
            internal AclExportSettingsMasterDataImpl(IAclExportSettingsMasterDataSnapshot obj)
                : base(obj)
            {
                UnicodeProjectFiles = obj.UnicodeProjectFiles;
                AbsolutePaths = obj.AbsolutePaths;
                AutoWordWrap = obj.AutoWordWrap;
                WordWrapAfter = obj.WordWrapAfter;
                ScriptPath = obj.ScriptPath;
                AclExecuteablePath = obj.AclExecuteablePath;
                UsePackageAsFilenamePrefix = obj.UsePackageAsFilenamePrefix;
                UseTechnicalNamesAsDescription = obj.UseTechnicalNamesAsDescription;
            }

            #endregion

            #region Properties

            public bool UnicodeProjectFiles { get; set; }

            public bool AbsolutePaths { get; set; }

            public bool AutoWordWrap { get; set; }

            /// <summary>
            /// Nullable, so "no wrap limit" is a value that can be stored and carried through
            /// snapshots.
            /// </summary>
            public int? WordWrapAfter { get; set; }

            public string ScriptPath { get; set; }

            public string AclExecuteablePath { get; set; }

            /// <summary>
            /// Computed from the class instead of stored, so an instance can't change its format.
            /// The matching snapshot class returns the same value, so the format stays the same
            /// across every copy in either direction.
            /// </summary>
            public override ETargetFormat TargetFormatType => ETargetFormat.Acl;

            public bool UsePackageAsFilenamePrefix { get; set; }

            public bool UseTechnicalNamesAsDescription { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// Leaves all rule checking to the Acl validator. ToImmutable calls this first, so
            /// every Acl snapshot is built only after that validator has run on the current values.
            /// </summary>
            public override void Validate()
            {
                AclExportSettingsMasterDataValidator.Validate(this);
            }

            /// <summary>
            /// Validation comes before construction, so any exception the validator throws surfaces
            /// before a snapshot exists and the caller gets nothing. The snapshot copies the values
            /// as they are at this moment; later edits to this object don't reach it, because its
            /// properties have only getters.
            /// </summary>
            public IAclExportSettingsMasterDataSnapshot ToImmutable()
            {
                Validate();
                return new AclExportSettingsMasterDataSnapshotImpl(this);
            }

            /// <summary>
            /// Base-level override, so code that knows only the general export settings type can
            /// ask for a snapshot. It goes through the typed ToImmutable and so through validation
            /// as well.
            /// </summary>
            public override void ToImmutable(out IExportSettingsDataStructureSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Out-parameter form typed to the Acl snapshot interface; the result is identical to
            /// the parameterless ToImmutable.
            /// </summary>
            public void ToImmutable(out IAclExportSettingsMasterDataSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// The as cast yields null for any object that doesn't implement
            /// IAclExportSettingsMasterData, and the typed Equals then returns false. The explicit
            /// null test just stops before the cast.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclExportSettingsMasterData);
            }

            /// <summary>
            /// Compares identity only. Two objects with the same ObjectId are equal even when every
            /// Acl setting differs, and matching settings never make objects with different
            /// identifiers equal. ReferenceEquals keeps the null test independent of any ==
            /// operator overload.
            /// </summary>
            public bool Equals(IAclExportSettingsMasterData obj)
            {
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Hashes the same single value that Equals compares, which keeps equal objects on
            /// equal hashes. Editing any Acl setting leaves the hash unchanged.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Lists identity, format, the prefix and Unicode settings and every Acl setting, with
            /// each label produced by nameof. For example, a default object prints
            /// AutoWordWrap=True,WordWrapAfter=20; a null WordWrapAfter prints as WordWrapAfter=
            /// with nothing after the equals sign.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IAclExportSettingsMasterData)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(UnicodeProjectFiles)}={UnicodeProjectFiles}," +
                       $"{nameof(AbsolutePaths)}={AbsolutePaths}," +
                       $"{nameof(AutoWordWrap)}={AutoWordWrap}," +
                       $"{nameof(WordWrapAfter)}={WordWrapAfter}," +
                       $"{nameof(ScriptPath)}={ScriptPath}," +
                       $"{nameof(AclExecuteablePath)}={AclExecuteablePath}," +
                       $"{nameof(UsePackageAsFilenamePrefix)}={UsePackageAsFilenamePrefix}," +
                       $"{nameof(UseTechnicalNamesAsDescription)}={UseTechnicalNamesAsDescription}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class AclExportSettingsMasterDataSnapshotImpl : BaseFileExportSettingsMasterDataSnapshot, IAclExportSettingsMasterDataSnapshot
        {
            #region Constructors

            /// <summary>
            /// Called only from the editable class's ToImmutable, after validation. It copies each
            /// Acl value into getter-only properties, so the snapshot stays fixed for its whole
            /// lifetime.
            /// </summary>
            internal AclExportSettingsMasterDataSnapshotImpl(IAclExportSettingsMasterData obj)
                : base(obj)
            {
                UnicodeProjectFiles = obj.UnicodeProjectFiles;
                AbsolutePaths = obj.AbsolutePaths;
                AutoWordWrap = obj.AutoWordWrap;
                WordWrapAfter = obj.WordWrapAfter;
                ScriptPath = obj.ScriptPath;
                AclExecuteablePath = obj.AclExecuteablePath;
                UsePackageAsFilenamePrefix = obj.UsePackageAsFilenamePrefix;
                UseTechnicalNamesAsDescription = obj.UseTechnicalNamesAsDescription;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Getter-only auto-properties can be assigned only in the constructor above, and that
            /// is what makes this class read-only.
            /// </summary>
            public bool UnicodeProjectFiles { get; }

            public bool AbsolutePaths { get; }

            public bool AutoWordWrap { get; }

            public int? WordWrapAfter { get; }

            public string ScriptPath { get; }

            public string AclExecuteablePath { get; }

            public override ETargetFormat TargetFormatType => ETargetFormat.Acl;

            public bool UsePackageAsFilenamePrefix { get; }

            public bool UseTechnicalNamesAsDescription { get; }

            #endregion

            #region Methods

            /// <summary>
            /// Returns a new editable object on each call, built from this snapshot's values
            /// without running the validator. The snapshot itself is untouched, so several
            /// independent editable copies can be drawn from one snapshot.
            /// </summary>
            public IAclExportSettingsMasterData ToMutableObject()
            {
                return new AclExportSettingsMasterDataImpl(this);
            }

            /// <summary>
            /// Base-level override, so general code can turn any snapshot back into an editable
            /// object without knowing its format.
            /// </summary>
            public override void ToMutableObject(out IExportSettingsDataStructure mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IAclExportSettingsMasterData mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Only objects implementing IAclExportSettingsMasterDataSnapshot can compare equal
            /// here; anything else fails the as cast and yields false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAclExportSettingsMasterDataSnapshot);
            }

            /// <summary>
            /// Same rule as the editable class: ObjectId alone decides, and a null argument returns
            /// false.
            /// </summary>
            public bool Equals(IAclExportSettingsMasterDataSnapshot obj)
            {
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Kept consistent with Equals by hashing only ObjectId.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Same layout as the editable class's ToString but prefixed with the snapshot
            /// interface name, so an editable object and a snapshot with identical values print
            /// differently.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IAclExportSettingsMasterDataSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(UnicodeProjectFiles)}={UnicodeProjectFiles}," +
                       $"{nameof(AbsolutePaths)}={AbsolutePaths}," +
                       $"{nameof(AutoWordWrap)}={AutoWordWrap}," +
                       $"{nameof(WordWrapAfter)}={WordWrapAfter}," +
                       $"{nameof(ScriptPath)}={ScriptPath}," +
                       $"{nameof(AclExecuteablePath)}={AclExecuteablePath}," +
                       $"{nameof(UsePackageAsFilenamePrefix)}={UsePackageAsFilenamePrefix}," +
                       $"{nameof(UseTechnicalNamesAsDescription)}={UseTechnicalNamesAsDescription}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class AuditExchangeExportSettingsMasterDataImpl : BaseExportSettingsMasterData, IAuditExchangeExportSettingsMasterData
        {
            #region Constructors

            /// <summary>
            /// Sets all three shared base settings here itself, along with the one
            /// AuditExchange-specific flag: table-name prefix on, system-field prefix off, Unicode
            /// off, SID suffix off.
            /// </summary>
            public AuditExchangeExportSettingsMasterDataImpl(Guid objectId)
                : base(objectId)
            {
                PrefixTableName = true;
                PrefixSystemField = false;
                Unicode = false;
                UseSidSuffix = false;
            }

            /// <summary>
            /// A fresh Guid gives each parameterless call its own identity.
            /// </summary>
            public AuditExchangeExportSettingsMasterDataImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies only UseSidSuffix itself. The shared prefix and Unicode settings are handed
            /// to the base constructor along with the snapshot, so this path doesn't reassign them.
            /// </summary>
            internal AuditExchangeExportSettingsMasterDataImpl(IAuditExchangeExportSettingsMasterDataSnapshot snapshot)
                : base(snapshot)
            {
                UseSidSuffix = snapshot.UseSidSuffix;
            }

            #endregion

            #region Properties

            public bool UseSidSuffix { get; set; }


            /// <summary>
            /// Fixed per class, matching the AuditExchange snapshot class, so the format can't
            /// drift between copies.
            /// </summary>
            public override ETargetFormat TargetFormatType => ETargetFormat.AuditExchange;

            #endregion

            #region Methods

            /// <summary>
            /// Leaves the rule checks to the AuditExchange validator, which ToImmutable runs before
            /// every snapshot is created.
            /// </summary>
            public override void Validate()
            {
                AuditExchangeExportSettingsMasterDataValidator.Validate(this);
            }

            /// <summary>
            /// Validates first, so an exception from the validator leaves no snapshot behind. The
            /// new snapshot then holds this object's values at the moment of the call.
            /// </summary>
            public IAuditExchangeExportSettingsMasterDataSnapshot ToImmutable()
            {
                Validate();
                return new AuditExchangeExportSettingsMasterDataSnapshotImpl(this);
            }

            /// <summary>
            /// Lets general code get a validated snapshot through the base type.
            /// </summary>
            public override void ToImmutable(out IExportSettingsDataStructureSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IAuditExchangeExportSettingsMasterDataSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Objects not implementing IAuditExchangeExportSettingsMasterData come out of the as
            /// cast as null and compare unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IAuditExchangeExportSettingsMasterData);
            }

            /// <summary>
            /// Equality by ObjectId only; the settings are ignored.
            /// </summary>
            public bool Equals(IAuditExchangeExportSettingsMasterData obj)
            {
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Hashes only ObjectId, matching Equals, so changing UseSidSuffix or the shared
            /// settings leaves the hash unchanged.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// For example, a default object prints
            /// PrefixTableName=True,PrefixSystemField=False,Unicode=False,UseSidSuffix=False after
            /// its identity and format.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IAuditExchangeExportSettingsMasterData)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(UseSidSuffix)}={UseSidSuffix}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class AuditExchangeExportSettingsMasterDataSnapshotImpl : BaseExportSettingsMasterDataSnapshot, IAuditExchangeExportSettingsMasterDataSnapshot
        {
            #region Constructors

            /// <summary>
            /// Reached only from the editable class's ToImmutable, after validation. It copies
            /// UseSidSuffix and passes the source to the base constructor.
            /// </summary>
            internal AuditExchangeExportSettingsMasterDataSnapshotImpl(IAuditExchangeExportSettingsMasterData obj)
                : base(obj)
            {
                UseSidSuffix = obj.UseSidSuffix;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Getter-only, so it is fixed once the constructor has run.
            /// </summary>
            public bool UseSidSuffix { get; }

            public override ETargetFormat TargetFormatType => ETargetFormat.AuditExchange;

            #endregion

            #region Methods

            /// <summary>
            /// Builds a new editable AuditExchange object from this snapshot without validating.
            /// Each call gives an independent copy.
            /// </summary>
            public IAuditExchangeExportSettingsMasterData ToMutableObject()
            {
                return new AuditExchangeExportSettingsMasterDataImpl(this);
            }

            /// <summary>
            /// Base-level override for callers that handle snapshots of any format.
            /// </summary>
            public override void ToMutableObject(out IExportSettingsDataStructure mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IAuditExchangeExportSettingsMasterData mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                // Only objects implementing IAuditExchangeExportSettingsMasterDataSnapshot can
                // match; the as cast turns everything else into null.
                return obj != null && Equals(obj as IAuditExchangeExportSettingsMasterDataSnapshot);
            }

            public bool Equals(IAuditExchangeExportSettingsMasterDataSnapshot obj)
            {
                // Compares ObjectId only, so a snapshot equals any other AuditExchange snapshot
                // taken with the same identifier.
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Prefixed with the snapshot interface name to tell it apart from the editable form's
            /// output.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IAuditExchangeExportSettingsMasterDataSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(UseSidSuffix)}={UseSidSuffix}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class CsvExportSettingsMasterDataImpl : BaseFileExportSettingsMasterData, ICsvExportSettingsMasterData
        {
            #region Constructors

            /// <summary>
            /// Csv defaults: a header row on, UseFieldDescriptionAsHeader off, package name as file
            /// name prefix, and a semicolon as field separator. The shared prefix and Unicode
            /// settings keep whatever the base constructor gives them.
            /// </summary>
            public CsvExportSettingsMasterDataImpl(Guid objectId)
                : base(objectId)
            {
                CsvHeader = true;
                UseFieldDescriptionAsHeader = false;
                UsePackageAsFilenamePrefix = true;
                // The separator is a string, not a char, so a multi-character separator can be
                // stored; this class places no limit on its value.
                FieldSeparator = ";";
            }

            public CsvExportSettingsMasterDataImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuild path from a snapshot: the four Csv values are copied here, the shared ones
            /// are handed to the base constructor, and the Guid constructor's defaults are not
            /// applied.
            /// </summary>
            internal CsvExportSettingsMasterDataImpl(ICsvExportSettingsMasterDataSnapshot obj)
                : base(obj)
            {
                CsvHeader = obj.CsvHeader;
                UseFieldDescriptionAsHeader = obj.UseFieldDescriptionAsHeader;
                UsePackageAsFilenamePrefix = obj.UsePackageAsFilenamePrefix;
                FieldSeparator = obj.FieldSeparator;
            }

            #endregion

            #region Properties

            public bool CsvHeader { get; set; }

            public bool UseFieldDescriptionAsHeader { get; set; }

            public bool UsePackageAsFilenamePrefix { get; set; }

            /// <summary>
            /// A plain settable string; whatever limits apply to its content are not enforced in
            /// this class.
            /// </summary>
            public string FieldSeparator { get; set; }

            /// <summary>
            /// Fixed to Csv, the same as in the Csv snapshot class, so the format never changes
            /// across copies.
            /// </summary>
            public override ETargetFormat TargetFormatType => ETargetFormat.Csv;

            #endregion

            #region Methods

            /// <summary>
            /// Leaves the rule checks to the Csv validator, which ToImmutable runs before each
            /// snapshot is made.
            /// </summary>
            public override void Validate()
            {
                CsvExportSettingsMasterDataValidator.Validate(this);
            }

            /// <summary>
            /// Validation runs first; if the validator throws, no snapshot is created. Otherwise
            /// the four Csv values are copied into a new read-only snapshot.
            /// </summary>
            public ICsvExportSettingsMasterDataSnapshot ToImmutable()
            {
                Validate();
                return new CsvExportSettingsMasterDataSnapshotImpl(this);
            }

            /// <summary>
            /// Base-level override, so format-agnostic code can still get a validated Csv snapshot.
            /// </summary>
            public override void ToImmutable(out IExportSettingsDataStructureSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out ICsvExportSettingsMasterDataSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// A non-Csv settings object fails the as cast and compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ICsvExportSettingsMasterData);
            }

            /// <summary>
            /// ObjectId alone decides; two Csv objects with different separators but the same
            /// identifier are equal.
            /// </summary>
            public bool Equals(ICsvExportSettingsMasterData obj)
            {
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Only ObjectId is hashed, so changing the separator or header flags leaves the hash
            /// unchanged.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// For example, a default object prints
            /// CsvHeader=True,UseFieldDescriptionAsHeader=False,UsePackageAsFilenamePrefix=True,FieldSeparator=;
            /// at the end of the list.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(ICsvExportSettingsMasterData)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(CsvHeader)}={CsvHeader}," +
                       $"{nameof(UseFieldDescriptionAsHeader)}={UseFieldDescriptionAsHeader}," +
                       $"{nameof(UsePackageAsFilenamePrefix)}={UsePackageAsFilenamePrefix}," +
                       $"{nameof(FieldSeparator)}={FieldSeparator}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class CsvExportSettingsMasterDataSnapshotImpl : BaseFileExportSettingsMasterDataSnapshot, ICsvExportSettingsMasterDataSnapshot
        {
            #region Constructors

            /// <summary>
            /// Reached only from the Csv editable class's ToImmutable, after validation. The
            /// getter-only properties below lock in the copied values.
            /// </summary>
            internal CsvExportSettingsMasterDataSnapshotImpl(ICsvExportSettingsMasterData obj)
                : base(obj)
            {
                CsvHeader = obj.CsvHeader;
                UseFieldDescriptionAsHeader = obj.UseFieldDescriptionAsHeader;
                UsePackageAsFilenamePrefix = obj.UsePackageAsFilenamePrefix;
                FieldSeparator = obj.FieldSeparator;
            }

            #endregion

            #region Properties

            public bool CsvHeader { get; }

            public bool UseFieldDescriptionAsHeader { get; }

            public bool UsePackageAsFilenamePrefix { get; }

            public string FieldSeparator { get; }

            public override ETargetFormat TargetFormatType => ETargetFormat.Csv;

            #endregion

            #region Methods

            /// <summary>
            /// Creates an independent editable Csv object from this snapshot, without validating.
            /// Edits to it never affect the snapshot.
            /// </summary>
            public ICsvExportSettingsMasterData ToMutableObject()
            {
                return new CsvExportSettingsMasterDataImpl(this);
            }

            /// <summary>
            /// Lets general code turn a Csv snapshot back into an editable object through the base
            /// type.
            /// </summary>
            public override void ToMutableObject(out IExportSettingsDataStructure mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out ICsvExportSettingsMasterData mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                // Only objects implementing ICsvExportSettingsMasterDataSnapshot can be equal to
                // this snapshot.
                return obj != null && Equals(obj as ICsvExportSettingsMasterDataSnapshot);
            }

            public bool Equals(ICsvExportSettingsMasterDataSnapshot obj)
            {
                // Identity-only comparison, the same as in every class in this factory.
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Same fields and order as the editable Csv output, with the snapshot interface name
            /// in front.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(ICsvExportSettingsMasterDataSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(CsvHeader)}={CsvHeader}," +
                       $"{nameof(UseFieldDescriptionAsHeader)}={UseFieldDescriptionAsHeader}," +
                       $"{nameof(UsePackageAsFilenamePrefix)}={UsePackageAsFilenamePrefix}," +
                       $"{nameof(FieldSeparator)}={FieldSeparator}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class MsSqlServerExportSettingsMasterDataImpl : BaseExportSettingsMasterData, IMsSqlServerExportSettingsMasterData
        {
            #region Constructors

            /// <summary>
            /// Defaults for the MsSqlServer format: InitialDownload off, UsePrimaryKeysOfSap on,
            /// WriteProgressToDatabase off, UseIntForDates off, and schema name dbo. The shared
            /// prefix and Unicode settings are left to the base constructor.
            /// </summary>
            public MsSqlServerExportSettingsMasterDataImpl(Guid objectId)
                : base(objectId)
            {
                InitialDownload = false;
                UsePrimaryKeysOfSap = true;
                WriteProgressToDatabase = false;
                UseIntForDates = false;
                SchemaName = "dbo";
            }

            public MsSqlServerExportSettingsMasterDataImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuild path from a snapshot: all five MsSqlServer values, SchemaName included, are
            /// copied here, and the shared ones are handed to the base constructor.
            /// </summary>
            internal MsSqlServerExportSettingsMasterDataImpl(IMsSqlServerExportSettingsMasterDataSnapshot obj)
                : base(obj)
            {
                InitialDownload = obj.InitialDownload;
                UsePrimaryKeysOfSap = obj.UsePrimaryKeysOfSap;
                WriteProgressToDatabase = obj.WriteProgressToDatabase;
                UseIntForDates = obj.UseIntForDates;
                SchemaName = obj.SchemaName;
            }

            #endregion

            #region Properties

            public bool InitialDownload { get; set; }

            public bool UsePrimaryKeysOfSap { get; set; }

            public bool WriteProgressToDatabase { get; set; }

            public bool UseIntForDates { get; set; }

            /// <summary>
            /// Fixed to MsSql, the same as in the matching snapshot class.
            /// </summary>
            public override ETargetFormat TargetFormatType => ETargetFormat.MsSql;

            /// <summary>
            /// Starts as dbo for new objects; the snapshot paths carry whatever string, null
            /// included, was set.
            /// </summary>
            public string SchemaName { get; set; }

            #endregion

            #region Methods

            /// <summary>
            /// Leaves the rule checks to the MsSqlServer validator, which ToImmutable runs before
            /// each snapshot is built.
            /// </summary>
            public override void Validate()
            {
                MsSqlServerExportSettingsMasterDataValidator.Validate(this);
            }

            /// <summary>
            /// Validation comes first, so a thrown validation error means no snapshot exists. The
            /// result's class is MsSqlServerExportFormatSettingsMasterDataSnapshotImpl, the
            /// snapshot class defined below.
            /// </summary>
            public IMsSqlServerExportSettingsMasterDataSnapshot ToImmutable()
            {
                Validate();
                return new MsSqlServerExportFormatSettingsMasterDataSnapshotImpl(this);
            }

            /// <summary>
            /// Base-level override for format-agnostic callers; it still validates through the
            /// typed ToImmutable.
            /// </summary>
            public override void ToImmutable(out IExportSettingsDataStructureSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IMsSqlServerExportSettingsMasterDataSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Anything not implementing IMsSqlServerExportSettingsMasterData becomes null in the
            /// as cast and compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IMsSqlServerExportSettingsMasterData);
            }

            /// <summary>
            /// ObjectId alone decides equality, so different schema names don't make two objects
            /// with one identifier unequal.
            /// </summary>
            public bool Equals(IMsSqlServerExportSettingsMasterData obj)
            {
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Hashes ObjectId only, in step with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// For example, a default object prints
            /// InitialDownload=False,UsePrimaryKeysOfSap=True,WriteProgressToDatabase=False,UseIntForDates=False
            /// after the shared settings.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IMsSqlServerExportSettingsMasterData)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(InitialDownload)}={InitialDownload}," +
                       $"{nameof(UsePrimaryKeysOfSap)}={UsePrimaryKeysOfSap}," +
                       $"{nameof(WriteProgressToDatabase)}={WriteProgressToDatabase}," +
                       $"{nameof(UseIntForDates)}={UseIntForDates}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class MsSqlServerExportFormatSettingsMasterDataSnapshotImpl : BaseExportSettingsMasterDataSnapshot, IMsSqlServerExportSettingsMasterDataSnapshot
        {
            #region Constructors

            /// <summary>
            /// Called only from the MsSqlServer editable class's ToImmutable, after validation. It
            /// copies the five values, SchemaName included, into getter-only properties.
            /// </summary>
            internal MsSqlServerExportFormatSettingsMasterDataSnapshotImpl(IMsSqlServerExportSettingsMasterData obj)
                : base(obj)
            {
                InitialDownload = obj.InitialDownload;
                UsePrimaryKeysOfSap = obj.UsePrimaryKeysOfSap;
                WriteProgressToDatabase = obj.WriteProgressToDatabase;
                UseIntForDates = obj.UseIntForDates;
                SchemaName = obj.SchemaName;
            }

            #endregion

            #region Properties

            public bool InitialDownload { get; }

            public bool UsePrimaryKeysOfSap { get; }

            public bool WriteProgressToDatabase { get; }

            public bool UseIntForDates { get; }

            public override ETargetFormat TargetFormatType => ETargetFormat.MsSql;

            public string SchemaName { get; }

            #endregion

            #region Methods

            /// <summary>
            /// Returns a new editable MsSqlServer object on each call, without validating; the
            /// snapshot stays as it was.
            /// </summary>
            public IMsSqlServerExportSettingsMasterData ToMutableObject()
            {
                return new MsSqlServerExportSettingsMasterDataImpl(this);
            }

            /// <summary>
            /// Base-level override so general code can get an editable copy of any snapshot.
            /// </summary>
            public override void ToMutableObject(out IExportSettingsDataStructure mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IMsSqlServerExportSettingsMasterData mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                // Only objects implementing IMsSqlServerExportSettingsMasterDataSnapshot can
                // match.
                return obj != null && Equals(obj as IMsSqlServerExportSettingsMasterDataSnapshot);
            }

            public bool Equals(IMsSqlServerExportSettingsMasterDataSnapshot obj)
            {
                // Compares identifiers only; the copied settings play no part.
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Uses the snapshot interface name as prefix and the same field order as the editable
            /// class.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IMsSqlServerExportSettingsMasterDataSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(InitialDownload)}={InitialDownload}," +
                       $"{nameof(UsePrimaryKeysOfSap)}={UsePrimaryKeysOfSap}," +
                       $"{nameof(WriteProgressToDatabase)}={WriteProgressToDatabase}," +
                       $"{nameof(UseIntForDates)}={UseIntForDates}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class SqliteExportSettingsMasterDataImpl : BaseFileExportSettingsMasterData, ISqliteExportSettingsMasterData
        {
            #region Constructors

            /// <summary>
            /// Turns the shared PrefixTableName setting on for new Sqlite objects and enables
            /// TrimValues and MergeToOneDatabase. PrefixSystemField and Unicode keep whatever the
            /// base constructor gives them.
            /// </summary>
            public SqliteExportSettingsMasterDataImpl(Guid objectId)
                : base(objectId)
            {
                PrefixTableName = true;
                TrimValues = true;
                MergeToOneDatabase = true;
            }

            public SqliteExportSettingsMasterDataImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies the two Sqlite values. PrefixTableName is not reassigned here, so its value
            /// comes from whatever the base constructor does with the snapshot, not from the
            /// default above.
            /// </summary>
            internal SqliteExportSettingsMasterDataImpl(ISqliteExportSettingsMasterDataSnapshot obj)
                : base(obj)
            {
                TrimValues = obj.TrimValues;
                MergeToOneDatabase = obj.MergeToOneDatabase;
            }

            #endregion

            #region Properties

            public bool TrimValues { get; set; }

            public bool MergeToOneDatabase { get; set; }

            /// <summary>
            /// Fixed to Sqlite, the same as in the Sqlite snapshot class.
            /// </summary>
            public override ETargetFormat TargetFormatType => ETargetFormat.Sqlite;

            #endregion

            #region Methods

            /// <summary>
            /// Leaves the rule checks to the Sqlite validator, which ToImmutable runs before each
            /// snapshot.
            /// </summary>
            public override void Validate()
            {
                SqliteExportSettingsMasterDataValidator.Validate(this);
            }

            /// <summary>
            /// Runs the validator and only then builds the snapshot, so a validation exception
            /// stops the conversion before any copy is made.
            /// </summary>
            public ISqliteExportSettingsMasterDataSnapshot ToImmutable()
            {
                Validate();
                return new SqliteExportSettingsMasterDataSnapshotImpl(this);
            }

            /// <summary>
            /// Base-level override that keeps validation on the format-agnostic path too.
            /// </summary>
            public override void ToImmutable(out IExportSettingsDataStructureSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out ISqliteExportSettingsMasterDataSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// A settings object of another format fails the as cast and compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ISqliteExportSettingsMasterData);
            }

            /// <summary>
            /// Equality by ObjectId only, ignoring TrimValues, MergeToOneDatabase and the shared
            /// settings.
            /// </summary>
            public bool Equals(ISqliteExportSettingsMasterData obj)
            {
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Only ObjectId feeds the hash, so toggling the Sqlite flags leaves it unchanged.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// For example, a new object prints PrefixTableName=True, then the base's
            /// PrefixSystemField and Unicode, then TrimValues=True,MergeToOneDatabase=True.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(ISqliteExportSettingsMasterData)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(TrimValues)}={TrimValues}," +
                       $"{nameof(MergeToOneDatabase)}={MergeToOneDatabase}" +
                       $"]";
            }

            #endregion
        }

        // ReSharper disable once ClassTooBig
        private sealed class SqliteExportSettingsMasterDataSnapshotImpl : BaseFileExportSettingsMasterDataSnapshot, ISqliteExportSettingsMasterDataSnapshot
        {
            #region Constructors

            /// <summary>
            /// Only the Sqlite editable class's ToImmutable calls this, after validation. It copies
            /// the two Sqlite flags and passes the source to the base constructor for the rest.
            /// </summary>
            internal SqliteExportSettingsMasterDataSnapshotImpl(ISqliteExportSettingsMasterData obj)
                : base(obj)
            {
                TrimValues = obj.TrimValues;
                MergeToOneDatabase = obj.MergeToOneDatabase;
            }

            #endregion

            #region Properties

            public bool TrimValues { get; }

            public bool MergeToOneDatabase { get; }

            public override ETargetFormat TargetFormatType => ETargetFormat.Sqlite;

            #endregion

            #region Methods

            /// <summary>
            /// Creates an independent editable Sqlite object, without validating; later edits to it
            /// leave this snapshot untouched.
            /// </summary>
            public ISqliteExportSettingsMasterData ToMutableObject()
            {
                return new SqliteExportSettingsMasterDataImpl(this);
            }

            /// <summary>
            /// Base-level override for callers that hold snapshots of any format.
            /// </summary>
            public override void ToMutableObject(out IExportSettingsDataStructure mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out ISqliteExportSettingsMasterData mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                // Only objects implementing ISqliteExportSettingsMasterDataSnapshot can compare
                // equal.
                return obj != null && Equals(obj as ISqliteExportSettingsMasterDataSnapshot);
            }

            public bool Equals(ISqliteExportSettingsMasterDataSnapshot obj)
            {
                // Identifier-only comparison, so two snapshots taken from one editable object at
                // different times are equal even if its flags changed in between.
                return !ReferenceEquals(obj, null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Same fields as the editable Sqlite output, prefixed with the snapshot interface
            /// name.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(ISqliteExportSettingsMasterDataSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TargetFormatType)}={TargetFormatType}," +
                       $"{nameof(PrefixTableName)}={PrefixTableName}," +
                       $"{nameof(PrefixSystemField)}={PrefixSystemField}," +
                       $"{nameof(Unicode)}={Unicode}," +
                       $"{nameof(TrimValues)}={TrimValues}," +
                       $"{nameof(MergeToOneDatabase)}={MergeToOneDatabase}" +
                       $"]";
            }

            #endregion
        }

        #region Public Methods

        /// <summary>
        /// Each format has two creators. The parameterless one draws a new Guid, and the Guid
        /// overload keeps the caller's identifier, so its result compares equal to any other
        /// settings object with that identifier. Both return the editable form with defaults, and
        /// nothing is validated until ToImmutable is called.
        /// </summary>
        public static IAclExportSettingsMasterData AclTargetFormatExportSettingsMasterData()
        {
            return new AclExportSettingsMasterDataImpl();
        }

        /// <summary>
        /// The identifier is passed through as given, with no check here.
        /// </summary>
        public static IAclExportSettingsMasterData AclTargetFormatExportSettingsMasterData(Guid objectId)
        {
            return new AclExportSettingsMasterDataImpl(objectId);
        }

        /// <summary>
        /// New Csv settings with semicolon separator and header row, under a freshly drawn
        /// identifier.
        /// </summary>
        public static ICsvExportSettingsMasterData CsvExportSettingsMasterData()
        {
            return new CsvExportSettingsMasterDataImpl();
        }

        /// <summary>
        /// Same defaults as the parameterless Csv creator, but with the caller's identifier.
        /// </summary>
        public static ICsvExportSettingsMasterData CsvExportSettingsMasterData(Guid objectId)
        {
            return new CsvExportSettingsMasterDataImpl(objectId);
        }

        /// <summary>
        /// New Sqlite settings with table-name prefix, trimming and merging on, under a fresh
        /// identifier.
        /// </summary>
        public static ISqliteExportSettingsMasterData SqliteExportSettingsMasterData()
        {
            return new SqliteExportSettingsMasterDataImpl();
        }

        /// <summary>
        /// Sqlite settings with the caller's identifier and the same defaults.
        /// </summary>
        public static ISqliteExportSettingsMasterData SqliteExportSettingsMasterData(Guid objectId)
        {
            return new SqliteExportSettingsMasterDataImpl(objectId);
        }

        /// <summary>
        /// Named without the MasterData suffix the other creators carry, but it likewise returns an
        /// editable object with defaults and a fresh identifier.
        /// </summary>
        public static IAuditExchangeExportSettingsMasterData AuditExchangeExportSettings()
        {
            return new AuditExchangeExportSettingsMasterDataImpl();
        }

        /// <summary>
        /// AuditExchange settings with the caller's identifier.
        /// </summary>
        public static IAuditExchangeExportSettingsMasterData AuditExchangeExportSettings(Guid objectId)
        {
            return new AuditExchangeExportSettingsMasterDataImpl(objectId);
        }

        /// <summary>
        /// New MsSqlServer settings with schema dbo and UsePrimaryKeysOfSap on, under a fresh
        /// identifier.
        /// </summary>
        public static IMsSqlServerExportSettingsMasterData MsSqlServerExportSettingsMasterData()
        {
            return new MsSqlServerExportSettingsMasterDataImpl();
        }

        /// <summary>
        /// MsSqlServer settings with the caller's identifier; the defaults match the parameterless
        /// creator.
        /// </summary>
        public static IMsSqlServerExportSettingsMasterData MsSqlServerExportSettingsMasterData(Guid objectId)
        {
            return new MsSqlServerExportSettingsMasterDataImpl(objectId);
        }

        #endregion
    }
}
