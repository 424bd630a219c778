/*
 * Builds three models behind interfaces whose concrete classes are private: a download directory
 * with a path and a description, a warning setting, and a link from a user to a directory. Each
 * model has a mutable class and a read-only snapshot. ToImmutable validates the mutable object and
 * copies its fields into a new snapshot, and ToMutableObject copies them back into a new mutable
 * object. Equality and hash codes in every class depend on ObjectId alone, so two objects with the
 * same identifier compare equal whatever their other values.
 */
using fentaVel.Common.Models.Datasinks.FileSystem.Base;
using fentaVel.Common.Models.Datasinks.FileSystem.Interfaces;
using fentaVel.Common.Models.Datasinks.FileSystem.Validators;
using System;

namespace fentaVel.Common.Models.Datasinks.FileSystem
{
    public static class DownloadDirectoryFactory
    {
        public const Int32 DownloadDirectorySettingsVersion = 1;
        public const Int32 DownloadDirectoryVersion = 1;
        public const Int32 UserDownloadDirectoryVersion = 1;

        // IDownloadDirectorySettings
        public static IDownloadDirectorySettings DownloadDirectorySettings() { return new DownloadDirectorySettingsImpl(); }
        /// <summary>
        /// The Guid overloads keep the identifier as given. A default Guid is accepted here and
        /// rejected only later, when ToImmutable runs the validator for directories and user links;
        /// the settings validator checks nothing.
        /// </summary>
        public static IDownloadDirectorySettings DownloadDirectorySettings(Guid objectId) { return new DownloadDirectorySettingsImpl(objectId); }

        // IDownloadDirectory
        public static IDownloadDirectory DownloadDirectory() { return new DownloadDirectoryImpl(); }
        /// <summary>
        /// The parameterless overload draws a fresh identifier with Guid.NewGuid, so its ObjectId
        /// passes the validators' default-Guid check.
        /// </summary>
        public static IDownloadDirectory DownloadDirectory(Guid objectId) { return new DownloadDirectoryImpl(objectId); }

        // IUserDownloadDirectory
        public static IUserDownloadDirectory UserDownloadDirectory() { return new UserDownloadDirectoryImpl(); }
        public static IUserDownloadDirectory UserDownloadDirectory(Guid objectId) { return new UserDownloadDirectoryImpl(objectId); }

        #region Mutable Classes

        // IDownloadDirectory
        private sealed class DownloadDirectoryImpl : BaseDownloadDirectoryObject, IDownloadDirectory
        {
            /// <summary>
            /// Holds the normalized path and is written only through the Directory setter.
            /// </summary>
            private string _directory;

            public DownloadDirectoryImpl(Guid objectId) : base(objectId) { }
            public DownloadDirectoryImpl() : this(Guid.NewGuid()) { }

            /// <summary>
            /// The base receives the snapshot first, then the path and description are copied. The
            /// path passes through the setter again, which leaves an already normalized value
            /// unchanged.
            /// </summary>
            public DownloadDirectoryImpl(IDownloadDirectorySnapshot snapshot) : base(snapshot)
            {
                Directory = snapshot.Directory;
                Description = snapshot.Description;
            }

            public String Directory
            {
                get => _directory;
                // Trims and lowercases with invariant culture, and null stays null. For example "
                // C:\Data\Out " is stored as "c:\data\out", and a whitespace-only value becomes an
                // empty string that the validator then rejects.
                set => _directory = value?.Trim().ToLowerInvariant();
            }
            /// <summary>
            /// Description is stored as given, neither trimmed nor lowercased.
            /// </summary>
            public String Description { get; set; }

            public override void Validate() { DownloadDirectoryValidator.Validate(this); }
            /// <summary>
            /// Validation runs before copying, so an invalid directory throws the validator's
            /// ExporterException and no snapshot is created. The snapshot holds the values as they
            /// are at this call, and later edits to this object do not reach it.
            /// </summary>
            public IDownloadDirectorySnapshot ToImmutable()
            {
                Validate();
                return new DownloadDirectorySnapshotImpl(this);
            }
            public void ToImmutable(out IDownloadDirectorySnapshot immutable) { immutable = ToImmutable(); }

            /// <summary>
            /// A non-null argument of another type becomes null through the as cast, so the typed
            /// Equals returns false for it.
            /// </summary>
            public override Boolean Equals(Object obj) { return obj != null && Equals(obj as IDownloadDirectory); }
            public Boolean Equals(IDownloadDirectory obj) { return obj != null ? ObjectId.Equals(obj.ObjectId) : false; }
            /// <summary>
            /// Only ObjectId feeds the hash, so editing Directory or Description leaves it
            /// unchanged and the object stays findable in hash-based collections.
            /// </summary>
            public override Int32 GetHashCode() { return ObjectId.GetHashCode(); }
            public override String ToString() { return $"IDownloadDirectory[" + $"{nameof(ObjectId)}={ObjectId}," + $"Directory={Directory}," + $"Description={Description}" + "]"; }
        }

        // IDownloadDirectorySnapshot
        private sealed class DownloadDirectorySnapshotImpl : BaseDownloadDirectoryObjectSnapshot, IDownloadDirectorySnapshot
        {
            /// <summary>
            /// Fields are copied once here and the get-only properties keep them fixed. Within this
            /// factory only ToImmutable builds a snapshot, after validation.
            /// </summary>
            public DownloadDirectorySnapshotImpl(IDownloadDirectory mutableObject) : base(mutableObject)
            {
                Directory = mutableObject.Directory;
                Description = mutableObject.Description;
            }

            public String Directory { get; }
            public String Description { get; }

            #region Conversions
            /// <summary>
            /// Each call returns a new mutable copy, so editing the result never changes this
            /// snapshot.
            /// </summary>
            public IDownloadDirectory ToMutableObject() { return new DownloadDirectoryImpl(this); }
            public void ToMutableObject(out IDownloadDirectory mutableObject) { mutableObject = ToMutableObject(); }
            #endregion

            #region Equals
            public override Boolean Equals(Object obj) { return obj != null && Equals(obj as IDownloadDirectorySnapshot); }
            public Boolean Equals(IDownloadDirectorySnapshot obj) { return obj != null ? ObjectId.Equals(obj.ObjectId) : false; }
            public override Int32 GetHashCode() { return ObjectId.GetHashCode(); }
            public override String ToString() { return $"IDownloadDirectorySnapshot[" + $"{nameof(ObjectId)}={ObjectId}," + $"Directory={Directory}," + $"Description={Description}" + "]"; }
            #endregion
        }

        // DownloadDirectorySettings
        private sealed class DownloadDirectorySettingsImpl : BaseDownloadDirectoryObject, IDownloadDirectorySettings
        {
            public DownloadDirectorySettingsImpl() : this(Guid.NewGuid()) { }

            /// <summary>
            /// New settings start with the warning switched on.
            /// </summary>
            public DownloadDirectorySettingsImpl(Guid objectId) : base(objectId)
            {
                ShowNoDownloadDirectoryWarning = true;
            }

            /// <summary>
            /// This constructor does not chain to the Guid one, so the default of true is not
            /// applied and a restored false stays false.
            /// </summary>
            public DownloadDirectorySettingsImpl(IDownloadDirectorySettingsSnapshot snapshot) : base(snapshot)
            {
                ShowNoDownloadDirectoryWarning = snapshot.ShowNoDownloadDirectoryWarning;
            }

            public Boolean ShowNoDownloadDirectoryWarning { get; set; }

            public override void Validate() { DownloadDirectorySettingsValidator.Validate(this); }
            public void ToImmutable(out IDownloadDirectorySettingsSnapshot immutable) { immutable = ToImmutable(); }
            public IDownloadDirectorySettingsSnapshot ToImmutable()
            {
                Validate();
                return new DownloadDirectorySettingsSnapshotImpl(this);
            }

            public override Boolean Equals(Object obj) { return obj != null && Equals(obj as IDownloadDirectorySettings); }
            public Boolean Equals(IDownloadDirectorySettings obj) { return obj != null ? ObjectId.Equals(obj.ObjectId) : false; }
            public override Int32 GetHashCode() { return ObjectId.GetHashCode(); }
            public override String ToString() { return $"IDownloadDirectorySettings[" + $"{nameof(ObjectId)}={ObjectId}," + $"{nameof(ShowNoDownloadDirectoryWarning)}={ShowNoDownloadDirectoryWarning}" + "]"; }
        }

        // DownloadDirectorySettingsSnapshot
        private sealed class DownloadDirectorySettingsSnapshotImpl : BaseDownloadDirectoryObjectSnapshot, IDownloadDirectorySettingsSnapshot
        {
            /// <summary>
            /// Built only by the settings ToImmutable, copying the single flag.
            /// </summary>
            public DownloadDirectorySettingsSnapshotImpl(IDownloadDirectorySettings obj) : base(obj)
            {
                ShowNoDownloadDirectoryWarning = obj.ShowNoDownloadDirectoryWarning;
            }

            public Boolean ShowNoDownloadDirectoryWarning { get; }

            public void ToMutableObject(out IDownloadDirectorySettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }
            /// <summary>
            /// Each call returns a new mutable settings object carrying this snapshot's flag.
            /// </summary>
            public IDownloadDirectorySettings ToMutableObject()
            {
                return new DownloadDirectorySettingsImpl(this);
            }

            #region Equals
            public override Boolean Equals(Object obj) { return obj != null && Equals(obj as IDownloadDirectorySettingsSnapshot); }
            public Boolean Equals(IDownloadDirectorySettingsSnapshot obj) { return obj != null ? ObjectId.Equals(obj.ObjectId) : false; }
            public override Int32 GetHashCode() { return ObjectId.GetHashCode(); }
            public override String ToString() { return $"IDownloadDirectorySettingsSnapshot[" + $"{nameof(ObjectId)}={ObjectId}," + $"{nameof(ShowNoDownloadDirectoryWarning)}={ShowNoDownloadDirectoryWarning}" + "]"; }
            #endregion
        }

        // IUserDownloadDirectory
        private sealed class UserDownloadDirectoryImpl : BaseDownloadDirectoryObject, IUserDownloadDirectory
        {
            public UserDownloadDirectoryImpl(Guid objectId): base(objectId) {} 
            public UserDownloadDirectoryImpl(): this(Guid.NewGuid()) {}

            /// <summary>
            /// Copies both linked identifiers after the base handles the snapshot.
            /// </summary>
            public UserDownloadDirectoryImpl(IUserDownloadDirectorySnapshot snapshot): base(snapshot)
            {
                UserId = snapshot.UserId;
                DownloadDirectoryId = snapshot.DownloadDirectoryId;
            }

            /// <summary>
            /// Identifiers of the user and the download directory this entry links. The validator
            /// rejects the default Guid for each.
            /// </summary>
            public Guid UserId { get; set; }
            public Guid DownloadDirectoryId { get; set; }

            public override void Validate() { UserDownloadDirectoryValidator.Validate(this); }
            /// <summary>
            /// Throws the validator's exception if ObjectId, UserId or DownloadDirectoryId is the
            /// default Guid; otherwise returns a snapshot of the current identifiers.
            /// </summary>
            public IUserDownloadDirectorySnapshot ToImmutable()
            {
                Validate();
                return new UserDownloadDirectorySnapshotImpl(this);
            }
            public void ToImmutable(out IUserDownloadDirectorySnapshot immutable) { immutable = ToImmutable(); }

            /// <summary>
            /// Equality ignores UserId and DownloadDirectoryId, so two links with the same user and
            /// directory but different ObjectIds are not equal.
            /// </summary>
            public override Boolean Equals(Object obj) { return obj != null && Equals(obj as IUserDownloadDirectory); }
            public Boolean Equals(IUserDownloadDirectory obj) { return obj != null ? ObjectId.Equals(obj.ObjectId) : false; }
            public override Int32 GetHashCode() { return ObjectId.GetHashCode(); }
            public override String ToString() { return $"IUserDownloadDirectory[" + $"{nameof(ObjectId)}={ObjectId}," + $"{nameof(UserId)}={UserId}," + $"{nameof(DownloadDirectoryId)}={DownloadDirectoryId}" + "]"; }
        }

        // IUserDownloadDirectorySnapshot
        private sealed class UserDownloadDirectorySnapshotImpl : BaseDownloadDirectoryObjectSnapshot, IUserDownloadDirectorySnapshot
        {
            internal UserDownloadDirectorySnapshotImpl(IUserDownloadDirectory mutableObject) : base(mutableObject)
            {
                UserId = mutableObject.UserId;
                DownloadDirectoryId = mutableObject.DownloadDirectoryId;
            }

            public Guid UserId { get; }
            public Guid DownloadDirectoryId { get; }

            #region Conversions
            public IUserDownloadDirectory ToMutableObject() { return new UserDownloadDirectoryImpl(this); }
            public void ToMutableObject(out IUserDownloadDirectory mutableObject) { mutableObject = ToMutableObject(); }
            #endregion

            #region Equals
            public override Boolean Equals(Object obj) { return obj != null && Equals(obj as IUserDownloadDirectorySnapshot); }
            public Boolean Equals(IUserDownloadDirectorySnapshot obj) { return obj != null ? ObjectId.Equals(obj.ObjectId) : false; }
            public override Int32 GetHashCode() { return ObjectId.GetHashCode(); }
            public override String ToString() { return $"IUserDownloadDirectorySnapshot[" + $"{nameof(ObjectId)}={ObjectId}," + $"{nameof(UserId)}={UserId}," + $"{nameof(DownloadDirectoryId)}={DownloadDirectoryId}" + "]"; }
            #endregion
        }

        #endregion
    }
}
