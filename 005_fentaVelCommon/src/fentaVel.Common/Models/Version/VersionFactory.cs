/*
 * Creates version objects that carry a Version and a Build string. The public Version method hands
 * out an editable VersionImpl. Its ToImmutable checks that both strings hold text and then copies
 * them into a VersionSnapshotImpl, whose ToMutableObject gives back a new editable copy. Both
 * classes are private, so callers see them only through IVersion and IVersionSnapshot. Equality
 * and hash code follow ObjectId alone.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Version.Interfaces;

namespace fentaVel.Common.Models.Version
{
    #region Factory

    /// <summary>
    ///     Helper class to create new version objects.
    /// </summary>
    public static class VersionFactory
    {
        /* #################################################################
         * Version
         * #################################################################*/
        #region Version

        public static IVersion Version(Guid objectId)
        {
            // Version and Build start unset (null), so ToImmutable on the returned object throws
            // until both are given text.
            return new VersionImpl(objectId);
        }

        private sealed class VersionImpl : BaseValidatableObject, IVersion
        {
            public VersionImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Used only by VersionSnapshotImpl.ToMutableObject; it copies the strings without
            /// validating them again.
            /// </summary>
            internal VersionImpl(IVersionSnapshot snapshot) : base(snapshot)
            {
                Version = snapshot.Version;
                Build   = snapshot.Build;
            }

            public string Version { get; set; }

            public string Build { get; set; }

            #region Validator

            public override void Validate()
            {
                // Version is checked before Build, so when both are empty only the Version error
                // code is raised, and Build's is seen only after Version is set.
                if (string.IsNullOrWhiteSpace(Version))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.VersionModelVersionIsNullOrWhiteSpace, ObjectId);
                }

                if (string.IsNullOrWhiteSpace(Build))
                {
                    throw new ExporterException(true, ExceptionErrorCodes.VersionModelBuildIsNullOrWhiteSpace, ObjectId);
                }
            }

            // Hint: use implicit validation
            public IVersionSnapshot ToImmutable()
            {
                // A snapshot is built only after both checks pass; an ExporterException from
                // Validate ends the call with no snapshot.
                Validate();
                return new VersionSnapshotImpl(this);
            }

            public void ToImmutable(out IVersionSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            /// <summary>
            /// An argument that isn't an IVersion becomes null through the cast and so gives false.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IVersion);

            public bool Equals(IVersion obj)
            {
                // Only ObjectId counts: two versions with the same id but different Build strings
                // are equal, which keeps the hash code consistent as the strings change.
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
                return "IVersion[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Version)}={Version}," +
                       $"{nameof(Build)}={Build}" +
                       "]";
            }

            #endregion
        }

        private sealed class VersionSnapshotImpl : BaseValidatableObjectSnapshot, IVersionSnapshot
        {
            /// <summary>
            /// The two strings are copied once and the properties are get-only, so later edits to
            /// the source don't reach the snapshot.
            /// </summary>
            internal VersionSnapshotImpl(IVersion obj) : base(obj)
            {
                Version = obj.Version;
                Build   = obj.Build;
            }

            public string Version { get; }

            public string Build { get; }

            public IVersion ToMutableObject()
            {
                // Returns a new editable object with the snapshot's values; editing it leaves this
                // snapshot as it was.
                return new VersionImpl(this);
            }

            public void ToMutableObject(out IVersion mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            public override bool Equals(object obj) => (obj != null) && Equals(obj as IVersionSnapshot);

            public bool Equals(IVersionSnapshot obj)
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
                return "IVersionSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(Version)}={Version}," +
                       $"{nameof(Build)}={Build}" +
                       "]";
            }

            #endregion
        }

        #endregion
    }

    #endregion
}
