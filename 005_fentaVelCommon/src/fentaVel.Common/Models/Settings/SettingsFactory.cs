/*
 * Creates and converts three kinds of settings: global, user security and log archive. Each has a
 * mutable object and a matching read-only snapshot. Every implementation class is private and
 * nested, so callers only ever see the interfaces and must create objects through the factory
 * methods here. ToImmutable runs the object's validator and throws on invalid content before it
 * builds a snapshot; ToMutableObject turns a snapshot back into a mutable object without
 * validating. Equals and GetHashCode on both sides look only at ObjectId, while the global and
 * user snapshots offer IsContentEqualWith for comparing values.
 */
using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Settings.Base;
using fentaVel.Common.Models.Settings.Interfaces;
using fentaVel.Common.Models.Settings.Validators;

namespace fentaVel.Common.Models.Settings
{
    public static class SettingsFactory
    {
        #region Versions

        /// <summary>
        /// Version numbers, one per settings kind. Because they are const, any assembly that reads
        /// them has the value baked in at compile time, so such callers keep the old number after a
        /// change here until they are rebuilt.
        /// </summary>
        public const int GlobalSettingsVersion = 4;
        public const int UserSettingsVersion = 2;
        public const int LogArchiveSettingsVersion = 1;

        #endregion Versions

        #region GlobalSettings

        /// <summary>
        /// Gives a fresh ObjectId and the defaults from GlobalSettingsImpl: level 0, no global
        /// password and a null password. These pass the specific checks in GlobalSettingsValidator,
        /// since level 0 is in range and a null password is allowed while the flag is off.
        /// </summary>
        public static IGlobalSettings GlobalSettings()
        {
            return new GlobalSettingsImpl();
        }

        /// <summary>
        /// Same defaults, but keeps the given ObjectId, so the result compares equal to any
        /// IGlobalSettings that carries that ID.
        /// </summary>
        public static IGlobalSettings GlobalSettings(Guid objectId)
        {
            return new GlobalSettingsImpl(objectId);
        }

        #endregion GlobalSettings

        #region UserSecuritySettings

        public static IUserSecuritySettings UserSecuritySettings()
        {
            return new UserSecuritySettingsImpl();
        }

        public static IUserSecuritySettings UserSecuritySettings(Guid objectId)
        {
            return new UserSecuritySettingsImpl(objectId);
        }

        /// <summary>
        /// Only Username is set, through an object initializer that runs after the constructor has
        /// assigned a new ObjectId; the other constructors leave Username null.
        /// </summary>
        public static IUserSecuritySettings UserSecuritySettingsDefault(String username)
        {
            return new UserSecuritySettingsImpl { Username = username };
        }

        #endregion UserSecuritySettings

        #region LogArchiveSettings

        /// <summary>
        /// Defaults are 7 for both age fields, with ArchiveRun taken from
        /// DefaultValues.LogArchiveSettingsDefaultValues.
        /// </summary>
        public static ILogArchiveSettings LogArchiveSettings()
        {
            return new LogArchiveSettingsImpl();
        }

        public static ILogArchiveSettings LogArchiveSettings(Guid objectId)
        {
            return new LogArchiveSettingsImpl(objectId);
        }

        #endregion LogArchiveSettings

        #region GlobalSettings implementation

        /// <summary>
        /// The Guid constructor sets the defaults, and the parameterless one delegates to it with
        /// Guid.NewGuid(). The snapshot constructor copies every field back from a snapshot.
        /// </summary>
        [Serializable]
        private sealed class GlobalSettingsImpl : BaseSettingsObject, IGlobalSettings
        {
            public GlobalSettingsImpl(Guid objectId) : base(objectId)
            {
                SecurityLevel = 0;
                UseGlobalPassword = false;
                GlobalSecurityPassword = null;
            }

            public GlobalSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Used by GlobalSettingsSnapshotImpl.ToMutableObject. The snapshot goes to the base
            /// constructor and the three specific fields are copied one by one, so a new field must
            /// be added here as well as in the snapshot's constructor, or it is lost on the round
            /// trip.
            /// </summary>
            public GlobalSettingsImpl(IGlobalSettingsSnapshot immutable) : base(immutable)
            {
                SecurityLevel = immutable.SecurityLevel;
                UseGlobalPassword = immutable.UseGlobalPassword;
                GlobalSecurityPassword = immutable.GlobalSecurityPassword;
            }

            public Int32 SecurityLevel { get; set; }
            public bool UseGlobalPassword { get; set; }
            public String GlobalSecurityPassword { get; set; }

            /// <summary>
            /// Delegates to GlobalSettingsValidator, which throws ExporterException on the first
            /// broken rule rather than returning a result.
            /// </summary>
            public override void Validate()
            {
                GlobalSettingsValidator.Validate(this);
            }

            /// <summary>
            /// Validation runs before copying, so this method only produces snapshots of content
            /// that passed the validator; invalid content throws and no snapshot is created.
            /// </summary>
            public IGlobalSettingsSnapshot ToImmutable()
            {
                Validate();
                return new GlobalSettingsSnapshotImpl(this);
            }

            /// <summary>
            /// Out-parameter form of ToImmutable with the same behaviour, including the validation
            /// throw.
            /// </summary>
            public void ToImmutable(out IGlobalSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #region Equality, hash code, to string

            /// <summary>
            /// Equality by ObjectId only. Anything that is not an IGlobalSettings becomes null
            /// through the as-cast and compares unequal.
            /// </summary>
            public override Boolean Equals(Object obj)
            {
                return obj != null && Equals(obj as IGlobalSettings);
            }

            public Boolean Equals(IGlobalSettings obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// The hash comes from ObjectId alone, matching Equals, so changing SecurityLevel or
            /// the password does not move the object within a hash set.
            /// </summary>
            public override Int32 GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// GlobalSecurityPassword is left out of the text; only the ID, the level and the flag
            /// appear.
            /// </summary>
            public override String ToString()
            {
                return $"{nameof(IGlobalSettings)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(SecurityLevel)}={SecurityLevel}," +
                       $"{nameof(UseGlobalPassword)}={UseGlobalPassword}]";
            }

            #endregion Equality, hash code, to string
        }

        #endregion GlobalSettings implementation

        #region GlobalSettingsSnapshot implementation

        /// <summary>
        /// Read-only copy of global settings; the get-only properties are set once, in the
        /// constructor.
        /// </summary>
        [Serializable]
        private sealed class GlobalSettingsSnapshotImpl : BaseSettingsObjectSnapshot, IGlobalSettingsSnapshot
        {
            public GlobalSettingsSnapshotImpl(IGlobalSettings obj) : base(obj)
            {
                SecurityLevel = obj.SecurityLevel;
                UseGlobalPassword = obj.UseGlobalPassword;
                GlobalSecurityPassword = obj.GlobalSecurityPassword;
            }

            public Int32 SecurityLevel { get; }
            public bool UseGlobalPassword { get; }
            public String GlobalSecurityPassword { get; }

            /// <summary>
            /// Compares values, separately from Equals, which checks only ObjectId. Two snapshots
            /// with different IDs but the same three values return true here, and a null argument
            /// gives false.
            /// </summary>
            public bool IsContentEqualWith(IGlobalSettingsSnapshot obj)
            {
                return obj != null && ArePropertiesEqualWith(obj);
            }

            /// <summary>
            /// The static String.Equals(a, b) treats two null passwords as equal, and a null on one
            /// side gives false without throwing; the comparison is ordinal.
            /// </summary>
            private Boolean ArePropertiesEqualWith(IGlobalSettingsSnapshot other)
            {
                return other != null &&
                       SecurityLevel.Equals(other.SecurityLevel) &&
                       UseGlobalPassword.Equals(other.UseGlobalPassword) &&
                       String.Equals(GlobalSecurityPassword, other.GlobalSecurityPassword);
            }

            /// <summary>
            /// Builds a new mutable object through the snapshot constructor; nothing is validated
            /// on this path.
            /// </summary>
            public IGlobalSettings ToMutableObject()
            {
                return new GlobalSettingsImpl(this);
            }

            public void ToMutableObject(out IGlobalSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equality, hash code, to string

            /// <summary>
            /// Uses the same ObjectId-only rule as the mutable class, applied to
            /// IGlobalSettingsSnapshot.
            /// </summary>
            public override Boolean Equals(Object obj)
            {
                return obj != null && Equals(obj as IGlobalSettingsSnapshot);
            }

            public Boolean Equals(IGlobalSettingsSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override Int32 GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override String ToString()
            {
                return $"{nameof(IGlobalSettingsSnapshot)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(SecurityLevel)}={SecurityLevel}," +
                       $"{nameof(UseGlobalPassword)}={UseGlobalPassword}]";
            }

            #endregion Equality, hash code, to string
        }

        #endregion GlobalSettingsSnapshot implementation

        #region UserSecuritySettings implementation

        /// <summary>
        /// Mutable user security settings. The defaults are level 0, no standard password and a
        /// null password, and Username stays null unless it is set.
        /// </summary>
        [Serializable]
        private sealed class UserSecuritySettingsImpl : BaseSettingsObject, IUserSecuritySettings
        {
            public UserSecuritySettingsImpl(Guid objectId) : base(objectId)
            {
                SecurityLevel = 0;
                UseStandardSecurityPassword = false;
                StandardSecurityPassword = null;
            }

            public UserSecuritySettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies Username and the three security fields from a snapshot; this is the
            /// constructor UserSecuritySettingsSnapshotImpl.ToMutableObject uses.
            /// </summary>
            public UserSecuritySettingsImpl(IUserSecuritySettingsSnapshot immutable) : base(immutable)
            {
                Username = immutable.Username;
                SecurityLevel = immutable.SecurityLevel;
                UseStandardSecurityPassword = immutable.UseStandardSecurityPassword;
                StandardSecurityPassword = immutable.StandardSecurityPassword;
            }

            public String Username { get; set; }
            public Int32 SecurityLevel { get; set; }
            public bool UseStandardSecurityPassword { get; set; }
            public String StandardSecurityPassword { get; set; }

            public override void Validate()
            {
                // Delegates the rule checks to UserSecuritySettingsValidator; ToImmutable calls
                // this first.
                UserSecuritySettingsValidator.Validate(this);
            }

            /// <summary>
            /// As with global settings, a failed Validate throws before the snapshot is built.
            /// </summary>
            public IUserSecuritySettingsSnapshot ToImmutable()
            {
                Validate();
                return new UserSecuritySettingsSnapshotImpl(this);
            }

            public void ToImmutable(out IUserSecuritySettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #region Equality, hash code, to string

            public override Boolean Equals(Object obj)
            {
                return obj != null && Equals(obj as IUserSecuritySettings);
            }

            /// <summary>
            /// Username is ignored too; only ObjectId decides equality.
            /// </summary>
            public Boolean Equals(IUserSecuritySettings obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override Int32 GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// StandardSecurityPassword is not written into the text.
            /// </summary>
            public override String ToString()
            {
                return $"{nameof(IUserSecuritySettings)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Username)}={Username}," +
                       $"{nameof(SecurityLevel)}={SecurityLevel}," +
                       $"{nameof(UseStandardSecurityPassword)}={UseStandardSecurityPassword}]";
            }

            #endregion Equality, hash code, to string
        }

        #endregion UserSecuritySettings implementation

        #region UserSecuritySettingsSnapshot implementation

        /// <summary>
        /// Read-only copy of user security settings, captured by ToImmutable after validation.
        /// </summary>
        [Serializable]
        private sealed class UserSecuritySettingsSnapshotImpl : BaseSettingsObjectSnapshot, IUserSecuritySettingsSnapshot
        {
            public UserSecuritySettingsSnapshotImpl(IUserSecuritySettings obj) : base(obj)
            {
                Username = obj.Username;
                SecurityLevel = obj.SecurityLevel;
                UseStandardSecurityPassword = obj.UseStandardSecurityPassword;
                StandardSecurityPassword = obj.StandardSecurityPassword;
            }

            public String Username { get; }
            public Int32 SecurityLevel { get; }
            public bool UseStandardSecurityPassword { get; }
            public String StandardSecurityPassword { get; }

            /// <summary>
            /// Compares Username, level, flag and password without regard to ObjectId; a null
            /// argument gives false.
            /// </summary>
            public bool IsContentEqualWith(IUserSecuritySettingsSnapshot obj)
            {
                return obj != null && ArePropertiesContentEqualWith(obj);
            }

            /// <summary>
            /// The password uses the static String.Equals, so two null passwords count as equal.
            /// </summary>
            private Boolean ArePropertiesContentEqualWith(IUserSecuritySettingsSnapshot other)
            {
                return Username.Equals(other.Username) &&
                       SecurityLevel.Equals(other.SecurityLevel) &&
                       UseStandardSecurityPassword.Equals(other.UseStandardSecurityPassword) &&
                       String.Equals(StandardSecurityPassword, other.StandardSecurityPassword);
            }

            /// <summary>
            /// Returns to a mutable object without validating.
            /// </summary>
            public IUserSecuritySettings ToMutableObject()
            {
                return new UserSecuritySettingsImpl(this);
            }

            public void ToMutableObject(out IUserSecuritySettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equality, hash code, to string

            public override Boolean Equals(Object obj)
            {
                return obj != null && Equals(obj as IUserSecuritySettingsSnapshot);
            }

            public Boolean Equals(IUserSecuritySettingsSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override Int32 GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override String ToString()
            {
                return $"{nameof(IUserSecuritySettingsSnapshot)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Username)}={Username}," +
                       $"{nameof(SecurityLevel)}={SecurityLevel}," +
                       $"{nameof(UseStandardSecurityPassword)}={UseStandardSecurityPassword}]";
            }

            #endregion Equality, hash code, to string
        }

        #endregion UserSecuritySettingsSnapshot implementation

        #region LogArchiveSettings implementation

        /// <summary>
        /// Mutable log archive settings: the archive run time and two age thresholds.
        /// </summary>
        [Serializable]
        private sealed class LogArchiveSettingsImpl : BaseSettingsObject, ILogArchiveSettings
        {
            public LogArchiveSettingsImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Both ages default to 7, which satisfies the non-negative checks in
            /// LogArchiveSettingsValidator.
            /// </summary>
            public LogArchiveSettingsImpl(Guid objectId) : base(objectId)
            {
                ArchiveRun = DefaultValues.LogArchiveSettingsDefaultValues.ArchiveRun;
                DeleteLogFilesAge = 7;
                DeleteLogArchiveAge = 7;
            }

            public LogArchiveSettingsImpl(ILogArchiveSettingsSnapshot immutable) : base(immutable)
            {
                ArchiveRun = immutable.ArchiveRun;
                DeleteLogFilesAge = immutable.DeleteLogFilesAge;
                DeleteLogArchiveAge = immutable.DeleteLogArchiveAge;
            }

            public DateTime ArchiveRun { get; set; }
            public Int32 DeleteLogFilesAge { get; set; }
            public Int32 DeleteLogArchiveAge { get; set; }

            public override void Validate()
            {
                LogArchiveSettingsValidator.Validate(this);
            }

            public void ToImmutable(out ILogArchiveSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Validates first, then copies ArchiveRun and both ages into a snapshot; a negative
            /// age throws here and no snapshot is made.
            /// </summary>
            public ILogArchiveSettingsSnapshot ToImmutable()
            {
                Validate();
                return new LogArchiveSettingsSnapshotImpl(this);
            }

            #region Equality, hash code, to string

            /// <summary>
            /// Equal by ObjectId only, as in the other settings classes.
            /// </summary>
            public override Boolean Equals(Object obj)
            {
                return obj != null && Equals(obj as ILogArchiveSettings);
            }

            public Boolean Equals(ILogArchiveSettings obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override Int32 GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Unlike the security classes, this text includes every field.
            /// </summary>
            public override String ToString()
            {
                return $"{nameof(ILogArchiveSettings)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(ArchiveRun)}={ArchiveRun}," +
                       $"{nameof(DeleteLogFilesAge)}={DeleteLogFilesAge}," +
                       $"{nameof(DeleteLogArchiveAge)}={DeleteLogArchiveAge}]";
            }

            #endregion Equality, hash code, to string
        }

        #endregion LogArchiveSettings implementation

        #region LogArchiveSettingsSnapshot implementation

        /// <summary>
        /// Read-only copy of ArchiveRun and the two ages, taken after validation by ToImmutable.
        /// </summary>
        [Serializable]
        private sealed class LogArchiveSettingsSnapshotImpl : BaseSettingsObjectSnapshot, ILogArchiveSettingsSnapshot
        {
            public LogArchiveSettingsSnapshotImpl(ILogArchiveSettings obj) : base(obj)
            {
                ArchiveRun = obj.ArchiveRun;
                DeleteLogFilesAge = obj.DeleteLogFilesAge;
                DeleteLogArchiveAge = obj.DeleteLogArchiveAge;
            }

            public DateTime ArchiveRun { get; }
            public Int32 DeleteLogFilesAge { get; }
            public Int32 DeleteLogArchiveAge { get; }

            public void ToMutableObject(out ILogArchiveSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Converts back through the snapshot constructor without validating.
            /// </summary>
            public ILogArchiveSettings ToMutableObject()
            {
                return new LogArchiveSettingsImpl(this);
            }

            #region Equality, hash code, to string

            public override Boolean Equals(Object obj)
            {
                return obj != null && Equals(obj as ILogArchiveSettingsSnapshot);
            }

            public Boolean Equals(ILogArchiveSettingsSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override Int32 GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override String ToString()
            {
                return $"{nameof(ILogArchiveSettingsSnapshot)}" +
                       $"[{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(ArchiveRun)}={ArchiveRun}," +
                       $"{nameof(DeleteLogFilesAge)}={DeleteLogFilesAge}," +
                       $"{nameof(DeleteLogArchiveAge)}={DeleteLogArchiveAge}]";
            }

            #endregion Equality, hash code, to string
        }

        #endregion LogArchiveSettingsSnapshot implementation
    }
}
