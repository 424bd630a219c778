/*
 * Creates license, license-info and license-control objects behind interfaces. Each kind is a
 * mutable private class paired with an immutable snapshot class. A mutable object becomes a
 * snapshot through ToImmutable, which runs Validate first and then copies every field. A snapshot
 * becomes a new mutable object through ToMutableObject, which copies the fields back and passes
 * the snapshot to the base constructor. A license carries its info as a nested object, so
 * converting a license also converts its info. In all six classes, equality and hash codes depend
 * only on ObjectId and ignore every other field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.License.Base;
using fentaVel.Common.Models.License.Interfaces;
using fentaVel.Common.Models.License.Validators;
using fentaVel.Common.Models.Usermanagement;

namespace fentaVel.Common.Models.License
{
    /// <summary>
    /// Callers get only interface types, so the concrete classes below can change as long as the
    /// interfaces are kept.
    /// </summary>
    public static class LicenseFactory
    {
        /// <summary>
        /// The parameterless constructor chains to Guid.NewGuid(), so each call yields a license
        /// with a fresh identity.
        /// </summary>
        public static ILicense License()
        {
            return new LicenseImpl();
        }

        /// <summary>
        /// Objects created with the same objectId compare equal even if every other field differs,
        /// because Equals looks only at ObjectId.
        /// </summary>
        public static ILicense License(Guid objectId)
        {
            return new LicenseImpl(objectId);
        }

        public static ILicenseInfo LicenseInfo()
        {
            return new LicenseInfoImpl();
        }

        public static ILicenseInfo LicenseInfo(Guid objectId)
        {
            return new LicenseInfoImpl(objectId);
        }

        /// <summary>
        /// Builds a control object with a new random ObjectId in the Initial state. Activation
        /// date, challenge token, serial and hardware key are set to null explicitly, so no field
        /// carries a value yet.
        /// </summary>
        public static ILicenseControl LicenseControlInitialFile()
        {
            return new LicenseControlImpl
            {
                LicenseState = ELicenseState.Initial,
                ActivationDate = null,
                ChallengeToken = null,
                Serial = null,
                HardwareKey = null
            };
        }

        /// <summary>
        /// Same shape as the initial control object, but marked InvalidByMigration, with every
        /// other field null.
        /// </summary>
        public static ILicenseControl LicenseControlInvalidByMigration()
        {
            return new LicenseControlImpl
            {
                LicenseState = ELicenseState.InvalidByMigration,
                ActivationDate = null,
                ChallengeToken = null,
                Serial = null,
                HardwareKey = null
            };
        }

        public static ILicenseControl LicenseControl()
        {
            return new LicenseControlImpl();
        }

        public static ILicenseControl LicenseControl(Guid objectId)
        {
            return new LicenseControlImpl(objectId);
        }

        #region nested

        #region license

        /// <summary>
        /// Mutable license whose nested LicenseInfo is a mutable ILicenseInfo, while its snapshot
        /// holds an ILicenseInfoSnapshot.
        /// </summary>
        private sealed class LicenseImpl : BaseLicenseObject, ILicense
        {
            public LicenseImpl(Guid objectId) : base(objectId)
            {
            }

            public LicenseImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable license from a snapshot and turns the nested info snapshot into
            /// its own mutable info object.
            /// </summary>
            public LicenseImpl(ILicenseSnapshot snapshot) : base(snapshot)
            {
                IsInitLicense = snapshot.IsInitLicense;
                LicenseState = snapshot.LicenseState;
                Serial = snapshot.Serial;
                // snapshot.LicenseInfo is dereferenced without a null check here, so this path
                // needs a snapshot whose info is set.
                LicenseInfo = snapshot.LicenseInfo.ToMutableObject();
            }

            #region ILicense members

            public bool IsInitLicense { get; set; }

            public ELicenseState LicenseState { get; set; }

            public string Serial { get; set; }

            public ILicenseInfo LicenseInfo { get; set; }

            /// <summary>
            /// LicenseValidator decides the rules, and ToImmutable calls this before building a
            /// snapshot.
            /// </summary>
            public override void Validate()
            {
                LicenseValidator.Validate(this);
            }

            /// <summary>
            /// Validation runs before the copy, so a snapshot is only created from a license that
            /// passed LicenseValidator. A failing check stops the conversion before any snapshot
            /// exists.
            /// </summary>
            public ILicenseSnapshot ToImmutable()
            {
                Validate();

                return new LicenseSnapshotImpl(this);
            }

            /// <summary>
            /// Out-parameter form of ToImmutable, with the same validation and result.
            /// </summary>
            public void ToImmutable(out ILicenseSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            /// <summary>
            /// A non-license argument becomes null through the as cast. Equals(ILicense) then
            /// compares null with a Guid and returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ILicense);
            }

            public bool Equals(ILicense obj)
            {
                return obj?.ObjectId == ObjectId;
            }

            /// <summary>
            /// Hashes the same single field that Equals compares, so equal objects always share a
            /// hash code.
            /// </summary>
            public override int GetHashCode()
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"ILicense[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(IsInitLicense)}={IsInitLicense}," +
                       $"{nameof(LicenseState)}={LicenseState}," +
                       $"Serial={Serial}," +
                       $"{nameof(LicenseInfo)}={LicenseInfo}]";
            }
        }

        /// <summary>
        /// Read-only copy of a license taken at construction, with the nested info converted to a
        /// snapshot as well.
        /// </summary>
        private sealed class LicenseSnapshotImpl : BaseLicenseObjectSnapshot, ILicenseSnapshot
        {
            public LicenseSnapshotImpl(ILicense mutableObject) : base(mutableObject)
            {
                IsInitLicense = mutableObject.IsInitLicense;
                LicenseState = mutableObject.LicenseState;
                Serial = mutableObject.Serial;
                // A null info stays null here, unlike the reverse constructor, which dereferences
                // it.
                LicenseInfo = mutableObject.LicenseInfo?.ToImmutable();
            }

            #region ILicenseSnapshot members

            public bool IsInitLicense { get; }

            public ELicenseState LicenseState { get; }

            public string Serial { get; }

            public ILicenseInfoSnapshot LicenseInfo { get; }

            /// <summary>
            /// Each call builds a separate mutable license, so edits to the result never reach this
            /// snapshot.
            /// </summary>
            public ILicense ToMutableObject()
            {
                return new LicenseImpl(this);
            }

            public void ToMutableObject(out ILicense mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ILicenseSnapshot);
            }

            public bool Equals(ILicenseSnapshot obj)
            {
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode()
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"ILicenseSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(IsInitLicense)}={IsInitLicense}," +
                       $"{nameof(LicenseState)}={LicenseState}," +
                       $"Serial={Serial}," +
                       $"{nameof(LicenseInfo)}={LicenseInfo}]";
            }
        }

        #endregion

        #region license control

        /// <summary>
        /// Mutable activation record. ActivationDate is nullable here, unlike the non-nullable
        /// dates in license info.
        /// </summary>
        private sealed class LicenseControlImpl : BaseLicenseObject, ILicenseControl
        {
            public LicenseControlImpl(Guid objectId) : base(objectId)
            {
            }

            public LicenseControlImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies the five control fields from a snapshot. The identity goes to the base
            /// constructor.
            /// </summary>
            public LicenseControlImpl(ILicenseControlSnapshot snapshot) : base(snapshot)
            {
                LicenseState = snapshot.LicenseState;
                ActivationDate = snapshot.ActivationDate;
                ChallengeToken = snapshot.ChallengeToken;
                Serial = snapshot.Serial;
                HardwareKey = snapshot.HardwareKey;
            }

            #region ILicenseControl members

            public ELicenseState LicenseState { get; set; }

            public DateTime? ActivationDate { get; set; }

            public string ChallengeToken { get; set; }

            public string Serial { get; set; }

            public string HardwareKey { get; set; }

            /// <summary>
            /// Has no checks, so the Validate call in ToImmutable rejects nothing for control
            /// objects.
            /// </summary>
            public override void Validate()
            {
            }

            /// <summary>
            /// The copy is field by field; all five fields are value types or strings.
            /// </summary>
            public ILicenseControlSnapshot ToImmutable()
            {
                Validate();

                return new LicenseControlSnapshotImpl(this);
            }

            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ILicenseControl);
            }

            public bool Equals(ILicenseControl obj)
            {
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode()
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"ILicenseControl[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(LicenseState)}={LicenseState}," +
                       $"{nameof(ActivationDate)}={ActivationDate}," +
                       $"{nameof(ChallengeToken)}={ChallengeToken}," +
                       $"{nameof(Serial)}={Serial}," +
                       $"{nameof(HardwareKey)}={HardwareKey}]";
            }
        }

        /// <summary>
        /// Immutable control record. Its properties are get-only and are set once from the mutable
        /// object.
        /// </summary>
        private sealed class LicenseControlSnapshotImpl : BaseLicenseObjectSnapshot, ILicenseControlSnapshot
        {
            public LicenseControlSnapshotImpl(ILicenseControl obj) : base(obj)
            {
                LicenseState = obj.LicenseState;
                ActivationDate = obj.ActivationDate;
                ChallengeToken = obj.ChallengeToken;
                Serial = obj.Serial;
                HardwareKey = obj.HardwareKey;
            }

            #region ILicenseControlSnapshot members

            public ELicenseState LicenseState { get; }

            public DateTime? ActivationDate { get; }

            public string ChallengeToken { get; }

            public string Serial { get; }

            public string HardwareKey { get; }

            public ILicenseControl ToMutableObject()
            {
                return new LicenseControlImpl(this);
            }

            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ILicenseControlSnapshot);
            }

            public bool Equals(ILicenseControlSnapshot obj)
            {
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode()
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"ILicenseControlSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(LicenseState)}={LicenseState}," +
                       $"{nameof(ActivationDate)}={ActivationDate}," +
                       $"{nameof(ChallengeToken)}={ChallengeToken}," +
                       $"{nameof(Serial)}={Serial}," +
                       $"{nameof(HardwareKey)}={HardwareKey}]";
            }
        }

        #endregion

        #region license info

        /// <summary>
        /// Mutable license details, including per-role user counts, registered systems, slots,
        /// sources and target formats.
        /// </summary>
        private sealed class LicenseInfoImpl : BaseLicenseObject, ILicenseInfo
        {
            /// <summary>
            /// Starts with empty collections rather than null, which ToString and the snapshot
            /// constructor rely on, since both read them.
            /// </summary>
            public LicenseInfoImpl(Guid objectId) : base(objectId)
            {
                Users = new Dictionary<EUserRole, int>();
                RegisteredSystems = new List<string>();
                Sources = new List<string>();
                TargetFormats = new List<ETargetFormat>();
            }

            public LicenseInfoImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Does not chain to the Guid constructor, so it creates each collection itself. It
            /// then fills each collection with copies of the snapshot's entries, so the new object
            /// owns separate collections.
            /// </summary>
            public LicenseInfoImpl(ILicenseInfoSnapshot snapshot) : base(snapshot)
            {
                IsInitLicenseInfo = snapshot.IsInitLicenseInfo;
                Serial = snapshot.Serial;
                HardwareKey = snapshot.HardwareKey;
                CreationDate = snapshot.CreationDate;
                ActivationDate = snapshot.ActivationDate;
                ExpirationDate = snapshot.ExpirationDate;
                HasPrivacyProtection = snapshot.HasPrivacyProtection;
                MajorVersion = snapshot.MajorVersion;
                MinorVersion = snapshot.MinorVersion;
                Users = new Dictionary<EUserRole, int>();
                // Keys come from a dictionary and are already unique, so Add cannot hit a
                // duplicate key here.
                foreach (var kvp in snapshot.Users) Users.Add(kvp.Key, kvp.Value);
                SystemCount = snapshot.SystemCount;
                RegisteredSystems = new List<string>();
                RegisteredSystems.AddRange(snapshot.RegisteredSystems);
                Slots = snapshot.Slots;
                SlotsPerSystem = snapshot.SlotsPerSystem;
                Sources = new List<string>();
                Sources.AddRange(snapshot.Sources);
                TargetFormats = new List<ETargetFormat>();
                TargetFormats.AddRange(snapshot.TargetFormats);
            }

            #region ILicenseInfo members

            public bool IsInitLicenseInfo { get; set; }

            public string Serial { get; set; }

            public string HardwareKey { get; set; }

            public DateTime CreationDate { get; set; }

            public DateTime ActivationDate { get; set; }

            public DateTime ExpirationDate { get; set; }

            public bool HasPrivacyProtection { get; set; }

            public int MajorVersion { get; set; }

            public int MinorVersion { get; set; }

            /// <summary>
            /// Maps each user role to a count. A role missing from the map has no entry rather than
            /// a zero.
            /// </summary>
            public Dictionary<EUserRole, int> Users { get; set; }

            public int SystemCount { get; set; }

            public List<string> RegisteredSystems { get; set; }

            public int Slots { get; set; }

            public int SlotsPerSystem { get; set; }

            public List<string> Sources { get; set; }

            public List<ETargetFormat> TargetFormats { get; set; }

            /// <summary>
            /// LicenseInfoValidator holds the rules. A license's ToImmutable reaches this only
            /// through the nested info's ToImmutable.
            /// </summary>
            public override void Validate()
            {
                LicenseInfoValidator.Validate(this);
            }

            /// <summary>
            /// Validates before copying, so an invalid info blocks the snapshot of any license that
            /// contains it.
            /// </summary>
            public ILicenseInfoSnapshot ToImmutable()
            {
                Validate();

                return new LicenseInfoSnapshotImpl(this);
            }

            public void ToImmutable(out ILicenseInfoSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ILicenseInfo);
            }

            public bool Equals(ILicenseInfo obj)
            {
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode()
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Users, Sources and TargetFormats print as counts. RegisteredSystems is interpolated
            /// directly, so it shows the collection's ToString result rather than its items.
            /// </summary>
            public override string ToString()
            {
                return $"ILicenseInfo[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(IsInitLicenseInfo)}={IsInitLicenseInfo}," +
                       $"Serial={Serial}," +
                       $"HardwareKey={HardwareKey}," +
                       $"{nameof(CreationDate)}={CreationDate}," +
                       $"{nameof(ActivationDate)}={ActivationDate}," +
                       $"{nameof(ExpirationDate)}={ExpirationDate}," +
                       $"{nameof(HasPrivacyProtection)}={HasPrivacyProtection}," +
                       $"{nameof(MajorVersion)}={MajorVersion}," +
                       $"{nameof(MinorVersion)}={MinorVersion}," +
                       $"{nameof(Users)}={Users.Count}," +
                       $"{nameof(SystemCount)}={SystemCount}," +
                       $"{nameof(RegisteredSystems)}={RegisteredSystems}," +
                       $"{nameof(Slots)}={Slots}," +
                       $"{nameof(SlotsPerSystem)}={SlotsPerSystem}," +
                       $"{nameof(Sources)}={Sources.Count}," +
                       $"{nameof(TargetFormats)}={TargetFormats.Count}" +
                       $"]";
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can build info snapshots directly.
        /// </summary>
        private sealed class LicenseInfoSnapshotImpl : BaseLicenseObjectSnapshot, ILicenseInfoSnapshot
        {
            internal LicenseInfoSnapshotImpl(ILicenseInfo mutableObject) : base(mutableObject)
            {
                IsInitLicenseInfo = mutableObject.IsInitLicenseInfo;
                Serial = mutableObject.Serial;
                HardwareKey = mutableObject.HardwareKey;
                CreationDate = mutableObject.CreationDate;
                ActivationDate = mutableObject.ActivationDate;
                ExpirationDate = mutableObject.ExpirationDate;
                HasPrivacyProtection = mutableObject.HasPrivacyProtection;
                MajorVersion = mutableObject.MajorVersion;
                MinorVersion = mutableObject.MinorVersion;
                // These read-only types wrap the mutable collections rather than copying them, so
                // later changes to the mutable info's collections show through this snapshot.
                Users = new ReadOnlyDictionary<EUserRole, int>(mutableObject.Users);
                SystemCount = mutableObject.SystemCount;
                RegisteredSystems = new ReadOnlyCollection<string>(mutableObject.RegisteredSystems);
                Slots = mutableObject.Slots;
                SlotsPerSystem = mutableObject.SlotsPerSystem;
                Sources = new ReadOnlyCollection<string>(mutableObject.Sources);
                TargetFormats = new ReadOnlyCollection<ETargetFormat>(mutableObject.TargetFormats);
            }

            #region ILicenseInfoSnapshot members

            public bool IsInitLicenseInfo { get; }

            public string Serial { get; }

            public string HardwareKey { get; }

            public DateTime CreationDate { get; }

            public DateTime ActivationDate { get; }

            public DateTime ExpirationDate { get; }

            public bool HasPrivacyProtection { get; }

            public int MajorVersion { get; }

            public int MinorVersion { get; }

            public ReadOnlyDictionary<EUserRole, int> Users { get; }

            public int SystemCount { get; }

            public ReadOnlyCollection<string> RegisteredSystems { get; }

            public int Slots { get; }

            public int SlotsPerSystem { get; }

            public ReadOnlyCollection<string> Sources { get; }

            public ReadOnlyCollection<ETargetFormat> TargetFormats { get; }

            /// <summary>
            /// Copies into fresh collections, unlike the snapshot constructor, which only wraps
            /// them.
            /// </summary>
            public ILicenseInfo ToMutableObject()
            {
                return new LicenseInfoImpl(this);
            }

            public void ToMutableObject(out ILicenseInfo mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion

            /// <summary>
            /// An object that is not an ILicenseInfoSnapshot gives null from the cast and so
            /// compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as ILicenseInfoSnapshot);
            }

            public bool Equals(ILicenseInfoSnapshot obj)
            {
                return obj?.ObjectId == ObjectId;
            }

            public override int GetHashCode()
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"ILicenseInfoSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(IsInitLicenseInfo)}={IsInitLicenseInfo}," +
                       $"Serial={Serial}," +
                       $"HardwareKey={HardwareKey}," +
                       $"{nameof(CreationDate)}={CreationDate}," +
                       $"{nameof(ActivationDate)}={ActivationDate}," +
                       $"{nameof(ExpirationDate)}={ExpirationDate}," +
                       $"{nameof(HasPrivacyProtection)}={HasPrivacyProtection}," +
                       $"{nameof(MajorVersion)}={MajorVersion}," +
                       $"{nameof(MinorVersion)}={MinorVersion}," +
                       $"{nameof(Users)}={Users.Count}," +
                       $"{nameof(SystemCount)}={SystemCount}," +
                       $"{nameof(RegisteredSystems)}={RegisteredSystems}," +
                       $"{nameof(Slots)}={Slots}," +
                       $"{nameof(SlotsPerSystem)}={SlotsPerSystem}," +
                       $"{nameof(Sources)}={Sources.Count}," +
                       $"{nameof(TargetFormats)}={TargetFormats.Count}" +
                       $"]";
            }
        }

        #endregion

        #endregion
    }
}
