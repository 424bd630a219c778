/*
 * Creates mutable privacy protection resulting settings and converts them to and from immutable
 * snapshots. The factory method returns a mutable object seeded with the default level, tier and
 * password flag. ToImmutable validates that object and copies the three values into a read-only
 * snapshot, and ToMutableObject copies them back into a fresh mutable object. Both types compare
 * and hash by ObjectId alone, so two objects with the same id are equal whatever their settings.
 */
using System;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.PrivacyProtection.DefaultValues;
using fentaVel.Common.Models.PrivacyProtection.Interfaces;

namespace fentaVel.Common.Models.PrivacyProtection
{
    #region Factory

    /// <summary>
    ///     Helper class to create new privacy protection objects.
    /// </summary>
    public static class PrivacyProtectionFactory
    {
        /* #################################################################
         * Privacy protection resulting settings
         * #################################################################*/
        #region Privacy protection resulting settings

        public static IPrivacyProtectionResultingSettings PrivacyProtectionResultingSettings(Guid objectId)
        {
            // The new object holds only defaults and is not validated here. Validation first
            // happens in ToImmutable or in an explicit Validate call.
            return new PrivacyProtectionResultingSettingsImpl(objectId);
        }

        private sealed class PrivacyProtectionResultingSettingsImpl : BaseValidatableObject, IPrivacyProtectionResultingSettings
        {
            /// <summary>
            /// Duplicate ids are not checked. Because equality uses only ObjectId, two settings
            /// created with the same Guid compare equal.
            /// </summary>
            public PrivacyProtectionResultingSettingsImpl(Guid objectId) : base(objectId)
            {
                PrivacyProtectionLevel = PrivacyProtectionResultingSettingsDefaultValues.PrivacyProtectionLevel;
                PrivacyProtectionTier  = PrivacyProtectionResultingSettingsDefaultValues.PrivacyProtectionTier;
                NeedPassword           = PrivacyProtectionResultingSettingsDefaultValues.NeedPassword;
            }

            /// <summary>
            /// Called by the snapshot's ToMutableObject and copies the snapshot's values without
            /// validating them. Snapshots built through ToImmutable have already passed Validate.
            /// </summary>
            internal PrivacyProtectionResultingSettingsImpl(IPrivacyProtectionResultingSettingsSnapshot snapshot) : base(snapshot)
            {
                PrivacyProtectionLevel = snapshot.PrivacyProtectionLevel;
                PrivacyProtectionTier  = snapshot.PrivacyProtectionTier;
                NeedPassword           = snapshot.NeedPassword;
            }

            public EPrivacyProtectionLevel PrivacyProtectionLevel { get; set; }

            public EPrivacyProtectionTier PrivacyProtectionTier { get; set; }

            public bool NeedPassword { get; set; }

            #region Validator

            /// <summary>
            /// Checks the tier rule first and the password rule second. For example, tier None with
            /// level Pseudonymisation and NeedPassword true reports the tier error code. A set tier
            /// with level None and NeedPassword true passes the first check and fails the second.
            /// </summary>
            public override void Validate()
            {
                // a privacy protection level comes from a tier
                if (PrivacyProtectionTier == EPrivacyProtectionTier.None && PrivacyProtectionLevel != EPrivacyProtectionLevel.None)
                {
                    throw new ExporterException(true, ExceptionErrorCodes.PrivacyProtectionResultingSettingsModelPrivacyProtectionTierInvalidState, ObjectId);
                }

                // only pseudonymisation crypts with a password
                if (NeedPassword && PrivacyProtectionLevel != EPrivacyProtectionLevel.Pseudonymisation)
                {
                    throw new ExporterException(true, ExceptionErrorCodes.PrivacyProtectionResultingSettingsModelNeedPasswordInvalidState, ObjectId);
                }
            }

            // Hint: use implicit validation
            public IPrivacyProtectionResultingSettingsSnapshot ToImmutable()
            {
                // Validate runs before the copy, so an invalid state throws ExporterException and
                // no snapshot is created.
                Validate();
                return new PrivacyProtectionResultingSettingsSnapshotImpl(this);
            }

            /// <summary>
            /// Delegates to the returning overload, so this out variant validates as well.
            /// </summary>
            public void ToImmutable(out IPrivacyProtectionResultingSettingsSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            #region Equal

            /// <summary>
            /// The as-cast yields null for any object that does not implement
            /// IPrivacyProtectionResultingSettings, which makes Equals return false.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IPrivacyProtectionResultingSettings);

            public bool Equals(IPrivacyProtectionResultingSettings obj)
            {
                return (obj != null) && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// The hash comes from ObjectId only, matching Equals. Changing the level, tier or
            /// password does not change the hash, so the object stays findable in a hash set.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            #endregion

            #region To string

            public override string ToString()
            {
                return "IPrivacyProtectionResultingSettings[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(PrivacyProtectionLevel)}={PrivacyProtectionLevel}," +
                       $"{nameof(PrivacyProtectionTier)}={PrivacyProtectionTier}," +
                       $"{nameof(NeedPassword)}={NeedPassword}" +
                       "]";
            }

            #endregion
        }

        private sealed class PrivacyProtectionResultingSettingsSnapshotImpl : BaseValidatableObjectSnapshot, IPrivacyProtectionResultingSettingsSnapshot
        {
            /// <summary>
            /// Copies the mutable object's values as they are. ToImmutable calls Validate before
            /// reaching this constructor.
            /// </summary>
            internal PrivacyProtectionResultingSettingsSnapshotImpl(IPrivacyProtectionResultingSettings obj) : base(obj)
            {
                PrivacyProtectionLevel = obj.PrivacyProtectionLevel;
                PrivacyProtectionTier  = obj.PrivacyProtectionTier;
                NeedPassword           = obj.NeedPassword;
            }

            /// <summary>
            /// The properties are get-only, so the values are fixed once the snapshot is
            /// constructed.
            /// </summary>
            public EPrivacyProtectionLevel PrivacyProtectionLevel { get; }

            public EPrivacyProtectionTier PrivacyProtectionTier { get; }

            public bool NeedPassword { get; }

            /// <summary>
            /// Returns a new mutable object on each call, and edits to it leave this snapshot
            /// unchanged.
            /// </summary>
            public IPrivacyProtectionResultingSettings ToMutableObject()
            {
                return new PrivacyProtectionResultingSettingsImpl(this);
            }

            public void ToMutableObject(out IPrivacyProtectionResultingSettings mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #region Equal

            /// <summary>
            /// Uses the same id-only equality as the mutable class, so snapshots of one object
            /// taken before and after a change compare equal.
            /// </summary>
            public override bool Equals(object obj) => (obj != null) && Equals(obj as IPrivacyProtectionResultingSettingsSnapshot);

            public bool Equals(IPrivacyProtectionResultingSettingsSnapshot obj)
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
                return "IPrivacyProtectionResultingSettingsSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(PrivacyProtectionLevel)}={PrivacyProtectionLevel}," +
                       $"{nameof(PrivacyProtectionTier)}={PrivacyProtectionTier}," +
                       $"{nameof(NeedPassword)}={NeedPassword}" +
                       "]";
            }

            #endregion
        }

        #endregion
    }

    #endregion
}
