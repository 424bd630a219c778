/*
 * Builds exporter and Windows user objects through static methods that return private mutable
 * implementations keyed by a Guid. A mutable user becomes a snapshot through ToImmutable, which
 * validates first and throws ExporterException at the first failed check, and a snapshot becomes a
 * fresh mutable copy through ToMutableObject. The change methods on snapshots never alter the
 * snapshot itself: they build a mutable object, set the new value and return a new validated
 * snapshot. Equality and hash codes use only ObjectId, while ordering uses the username ignoring
 * case, so two users can sort as equal yet be unequal.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Usermanagement.Base;
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.Common.Models.Usermanagement
{
    #region Factory

    /// <summary>
    ///     Helper class to create new user objects.
    /// </summary>
    public static class UsermanagementFactory
    {
        /// <summary>
        ///     Users are ordered by their username, case is ignored (as for windows accounts).
        /// </summary>
        private static int CompareUsernames(string username, string otherUsername)
        {
            // Ordinal comparison ignoring case, so "Admin" and "admin" give 0 no matter the
            // culture; by string.Compare a null name sorts before any non-null name, and two nulls
            // compare as 0.
            return string.Compare(username, otherUsername, StringComparison.OrdinalIgnoreCase);
        }

        /* #################################################################
         * Exporter user
         * #################################################################*/
        #region Exporter user

        public static IExporterUser ExporterUser(Guid objectId)
        {
            // Only ObjectId is set, so Username and PasswordHash start as null and Role holds the
            // enum's default value; ToImmutable throws until both strings are filled in.
            return new ExporterUserImpl(objectId);
        }

        /// <summary>
        /// Mutable exporter user holding a role, a username and a password hash; its snapshot form
        /// is ExporterUserSnapshotImpl.
        /// </summary>
        private sealed class ExporterUserImpl : BaseUsermanagementObject, IExporterUser
        {
            public ExporterUserImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Used by ToMutableObject; it copies the three fields one by one, while ObjectId goes
            /// through the base constructor.
            /// </summary>
            internal ExporterUserImpl(IExporterUserSnapshot snapshot) : base(snapshot)
            {
                Role         = snapshot.Role;
                Username     = snapshot.Username;
                PasswordHash = snapshot.PasswordHash;
            }

            /// <summary>
            /// Computed per class rather than stored, so it is never copied between the mutable and
            /// snapshot forms.
            /// </summary>
            public EUserType UserType => EUserType.Exporter;

            public EUserRole Role { get; set; }

            public string Username { get; set; }

            public string PasswordHash { get; set; }

            /// <summary>
            /// A null other sorts before this user; any other user, of either kind, is ordered by
            /// username alone.
            /// </summary>
            public int CompareTo(IUser other)
            {
                return other == null ? 1 : CompareUsernames(Username, other.Username);
            }

            #region Validator

            /// <summary>
            /// The checks run in this order and only the first failure is reported, e.g. an empty
            /// Guid together with a blank username yields only the ObjectId error code; the role
            /// check rejects any value cast from an integer outside the declared EUserRole members.
            /// </summary>
            public override void Validate()
            {
                if (default(Guid).Equals(ObjectId))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelExporterUserObjectIdDefault, ObjectId);
                }

                if (string.IsNullOrWhiteSpace(Username))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelExporterUserNameNullorWhiteSpace, ObjectId);
                }

                if (string.IsNullOrWhiteSpace(PasswordHash))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelExporterUserPasswordHashNullorWhiteSpace, ObjectId);
                }

                if (UserType != EUserType.Exporter)
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelExporterUserTypeNullorWhiteSpace, ObjectId);
                }

                if (!Enum.IsDefined(typeof(EUserRole), Role))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelExporterUserRoleNullorWhiteSpace, ObjectId);
                }
            }

            // Hint: use implicit validation
            public IExporterUserSnapshot ToImmutable()
            {
                // Validation comes before construction, so an invalid state never reaches a
                // snapshot; the snapshot copies the values, and later edits to this object do not
                // change it.
                Validate();
                return new ExporterUserSnapshotImpl(this);
            }

            /// <summary>
            /// This overload and the next one serve the exporter-specific and the general user
            /// conversion contracts, and both return the same validated snapshot.
            /// </summary>
            public void ToImmutable(out IExporterUserSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IUserSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            /// <summary>
            /// Any object that is not an IUser turns into null through the "as" cast and gives
            /// false; a Windows user with the same ObjectId counts as equal.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IUser);

            public bool Equals(IUser obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Derived from ObjectId alone to stay consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            /// <summary>
            /// The password hash is left out of the text.
            /// </summary>
            public override string ToString()
            {
                return "IExporterUser[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Role)}={Role}," +
                       $"{nameof(Username)}={Username}" +
                       "]";
            }

            #endregion
        }

        /// <summary>
        /// Read-only copy of an exporter user, built only from ExporterUserImpl.ToImmutable after
        /// validation has passed.
        /// </summary>
        private sealed class ExporterUserSnapshotImpl : BaseUsermanagementObjectSnapshot, IExporterUserSnapshot
        {
            internal ExporterUserSnapshotImpl(IExporterUser obj) : base(obj)
            {
                Role         = obj.Role;
                Username     = obj.Username;
                PasswordHash = obj.PasswordHash;
            }

            public EUserType UserType => EUserType.Exporter;

            public EUserRole Role { get; }

            public string Username { get; }

            public string PasswordHash { get; }

            /// <summary>
            /// True only for the Administrators role; every other role gives false.
            /// </summary>
            public bool IsAdmin => Role == EUserRole.Administrators;

            /// <summary>
            /// Round trip through a mutable copy: the new role is validated by ToImmutable, so an
            /// undefined role throws ExporterException and the current snapshot stays untouched.
            /// </summary>
            public IUserSnapshot ChangeRole(EUserRole userRole)
            {
                var user = ToMutableObject();
                user.Role = userRole;
                return user.ToImmutable();
            }

            /// <summary>
            /// A null or blank hash throws during ToImmutable, and the current snapshot keeps its
            /// old hash.
            /// </summary>
            public IExporterUserSnapshot SetPasswordHash(string passwordHash)
            {
                var user = ToMutableObject();
                user.PasswordHash = passwordHash;
                return user.ToImmutable();
            }

            /// <summary>
            /// The new Windows user keeps ObjectId, role and username but drops the password hash;
            /// because ObjectId is kept, it is equal to this snapshot by Equals.
            /// </summary>
            public IWindowsUserSnapshot ChangeToWindowsUser()
            {
                var user = WindowsUser(ObjectId);
                user.Role     = Role;
                user.Username = Username;
                return user.ToImmutable();
            }

            /// <summary>
            /// Same ordering as the mutable form: null sorts first, otherwise by username ignoring
            /// case.
            /// </summary>
            public int CompareTo(IUserSnapshot other)
            {
                return other == null ? 1 : CompareUsernames(Username, other.Username);
            }

            /// <summary>
            /// Each call returns a new, independent mutable copy.
            /// </summary>
            public IExporterUser ToMutableObject()
            {
                return new ExporterUserImpl(this);
            }

            public void ToMutableObject(out IExporterUser mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IUser mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            /// <summary>
            /// Equality applies only against IUserSnapshot; any other object, including one that is
            /// not an IUserSnapshot, gives false.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IUserSnapshot);

            public bool Equals(IUserSnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            /// <summary>
            /// As in the mutable form, the password hash is not included.
            /// </summary>
            public override string ToString()
            {
                return "IExporterUserSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Role)}={Role}," +
                       $"{nameof(Username)}={Username}" +
                       "]";
            }

            #endregion
        }

        #endregion

        /* #################################################################
         * Windows user
         * #################################################################*/
        #region Windows user

        public static IWindowsUser WindowsUser(Guid objectId)
        {
            // As with exporter users, only ObjectId is set, and ToImmutable fails until Username
            // holds non-blank text.
            return new WindowsUserImpl(objectId);
        }

        /// <summary>
        /// Mutable Windows user with a role and a username but no password hash.
        /// </summary>
        private sealed class WindowsUserImpl : BaseUsermanagementObject, IWindowsUser
        {
            public WindowsUserImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Copy constructor used by WindowsUserSnapshotImpl.ToMutableObject.
            /// </summary>
            internal WindowsUserImpl(IWindowsUserSnapshot snapshot) : base(snapshot)
            {
                Role     = snapshot.Role;
                Username = snapshot.Username;
            }

            public EUserType UserType => EUserType.Windows;

            public EUserRole Role { get; set; }

            public string Username { get; set; }

            public int CompareTo(IUser other)
            {
                return other == null ? 1 : CompareUsernames(Username, other.Username);
            }

            #region Validator

            /// <summary>
            /// The same order of checks as the exporter user, minus the password hash check; only
            /// the first failure throws.
            /// </summary>
            public override void Validate()
            {
                if (default(Guid).Equals(ObjectId))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelWindowsUserObjectIdDefault, ObjectId);
                }

                if (string.IsNullOrWhiteSpace(Username))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelWindowsUserNameNullorWhiteSpace, ObjectId);
                }

                if (UserType != EUserType.Windows)
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelWindowsUserTypeNullorWhiteSpace, ObjectId);
                }

                if (!Enum.IsDefined(typeof(EUserRole), Role))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.UsermanagementModelWindowsUserRoleNullorWhiteSpace, ObjectId);
                }
            }

            // Hint: use implicit validation
            public IWindowsUserSnapshot ToImmutable()
            {
                // Validate first, then copy, so every Windows snapshot has a non-empty ObjectId, a
                // non-blank username and a defined role.
                Validate();
                return new WindowsUserSnapshotImpl(this);
            }

            public void ToImmutable(out IWindowsUserSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IUserSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            /// <summary>
            /// ObjectId decides equality, so an exporter user with the same ObjectId is equal to
            /// this Windows user.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IUser);

            public bool Equals(IUser obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IWindowsUser[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Role)}={Role}," +
                       $"{nameof(Username)}={Username}" +
                       "]";
            }

            #endregion
        }

        /// <summary>
        /// Read-only copy of a Windows user, created only by WindowsUserImpl.ToImmutable.
        /// </summary>
        private sealed class WindowsUserSnapshotImpl : BaseUsermanagementObjectSnapshot, IWindowsUserSnapshot
        {
            internal WindowsUserSnapshotImpl(IWindowsUser obj) : base(obj)
            {
                Role     = obj.Role;
                Username = obj.Username;
            }

            public EUserType UserType => EUserType.Windows;

            public EUserRole Role { get; }

            public string Username { get; }

            public bool IsAdmin => Role == EUserRole.Administrators;

            /// <summary>
            /// Builds a mutable copy, sets the role and validates again; the original snapshot is
            /// left unchanged.
            /// </summary>
            public IUserSnapshot ChangeRole(EUserRole userRole)
            {
                var user = ToMutableObject();
                user.Role = userRole;
                return user.ToImmutable();
            }

            /// <summary>
            /// Keeps ObjectId, role and username and adds the given hash; a null or blank
            /// passwordHash makes ToImmutable throw ExporterException.
            /// </summary>
            public IExporterUserSnapshot ChangeToExporterUser(string passwordHash)
            {
                var user = ExporterUser(ObjectId);
                user.Role         = Role;
                user.Username     = Username;
                user.PasswordHash = passwordHash;
                return user.ToImmutable();
            }

            public int CompareTo(IUserSnapshot other)
            {
                return other == null ? 1 : CompareUsernames(Username, other.Username);
            }

            /// <summary>
            /// Returns a fresh mutable copy, so changes to it leave this snapshot unchanged.
            /// </summary>
            public IWindowsUser ToMutableObject()
            {
                return new WindowsUserImpl(this);
            }

            public void ToMutableObject(out IWindowsUser mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IUser mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            /// <summary>
            /// An object that is not an IUserSnapshot gives false; otherwise only ObjectId is
            /// compared.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IUserSnapshot);

            public bool Equals(IUserSnapshot obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IWindowsUserSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Role)}={Role}," +
                       $"{nameof(Username)}={Username}" +
                       "]";
            }

            #endregion
        }

        #endregion
    }

    #endregion
}
