/*
 * Builds the download request object model through static factory methods that return interface
 * types while keeping the implementation classes private. The model has two forms: a mutable
 * object that is edited through setters and Add/Remove calls, and a read-only snapshot. A mutable
 * object becomes a snapshot through ToImmutable, which always runs its validator first. A snapshot
 * becomes a new mutable object through ToMutableObject, which goes through an internal constructor
 * that takes the snapshot. Equality and hash codes in both forms depend on ObjectId alone, and
 * GetObjectByObjectId looks up any object in the tree by that id.
 */
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScheduleFilterSettings;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.PredefinedFilterSettings;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings;
using fentaVel.Common.Models.DownloadRequest.Validators;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Base;
using fentaVel.Common.Models.PackageDataStructures.Collections;
using System;
using System.Collections.Generic;

namespace fentaVel.Common.Models.DownloadRequest
{
    public static partial class DownloadRequestFactory
    {
        /// <summary>
        /// Gives each call a fresh identity, because the parameterless DownloadRequestImpl
        /// constructor chains to Guid.NewGuid(). Use the Guid overload below when the id must match
        /// one that is already known.
        /// </summary>
        public static IDownloadRequest DownloadRequest()
        {
            return new DownloadRequestImpl();
        }

        public static IDownloadRequest DownloadRequest(Guid objectId)
        {
            return new DownloadRequestImpl(objectId);
        }

        /// <summary>
        /// Like most factories here, this one has only an id-taking overload, so the caller decides
        /// the identity of every dependency object.
        /// </summary>
        public static IDownloadRequestDependency Dependency(Guid objectId)
        {
            return new DownloadRequestDependencyImpl(objectId);
        }

        public static IDownloadRequestDependencyAssociation DependencyAssociation(Guid objectId)
        {
            return new DownloadRequestDependencyAssociationImpl(objectId);
        }

        public static IDownloadRequestDependencyField DependencyField(Guid objectId)
        {
            return new DownloadRequestDependencyFieldImpl(objectId);
        }

        public static IDownloadRequestDependencyFieldAssociation DependencyFieldAssociation(Guid objectId)
        {
            return new DownloadRequestDependencyFieldAssociationImpl(objectId);
        }

        public static IDownloadRequestDependencyIdentityTransformation DependencyIdentityTransformation(Guid objectId)
        {
            return new DownloadRequestDependencyIdentityTransformationImpl(objectId);
        }

        public static IDownloadRequestDependencySubstringTransformation DependencySubstringTransformation(Guid objectId)
        {
            return new DownloadRequestDependencySubstringTransformationImpl(objectId);
        }

        /// <summary>
        /// The parameterless overload leaves the choice of id to DownloadRequestFieldImpl's own
        /// parameterless constructor.
        /// </summary>
        public static IDownloadRequestField Field()
        {
            return new DownloadRequestFieldImpl();
        }

        public static IDownloadRequestField Field(Guid objectId)
        {
            return new DownloadRequestFieldImpl(objectId);
        }

        /// <summary>
        /// Objects built here start with Global scope, the Date data type and IsRequired set to
        /// true. Those three properties are get-only, so callers cannot change them afterwards.
        /// </summary>
        public static IDownloadRequestDateTimeFixFilter DateTimeFixFilter(Guid objectId)
        {
            return new DownloadRequestDateTimeFixFilterImpl(objectId);
        }

        public static IDownloadRequestDateTimeRangeFixFilter DateTimeRangeFixFilter(Guid objectId)
        {
            return new DownloadRequestDateTimeRangeFixFilterImpl(objectId);
        }

        public static IDownloadRequestInputFilterDate InputFilterDate()
        {
            return new DownloadRequestInputFilterDateImpl();
        }

        public static IDownloadRequestInputFilterDate InputFilterDate(Guid objectId)
        {
            return new DownloadRequestInputFilterDateImpl(objectId);
        }

        public static IDownloadRequestInputFilterDateRange InputFilterDateRange()
        {
            return new DownloadRequestInputFilterDateRangeImpl();
        }

        public static IDownloadRequestInputFilterDateRange InputFilterDateRange(Guid objectId)
        {
            return new DownloadRequestInputFilterDateRangeImpl(objectId);
        }

        public static IDownloadRequestInputFilterNumeric InputFilterNumeric()
        {
            return new DownloadRequestInputFilterNumericImpl();
        }

        public static IDownloadRequestInputFilterNumeric InputFilterNumeric(Guid objectId)
        {
            return new DownloadRequestInputFilterNumericImpl(objectId);
        }

        public static IDownloadRequestInputFilterNumericRange InputFilterNumericRange()
        {
            return new DownloadRequestInputFilterNumericRangeImpl();
        }

        public static IDownloadRequestInputFilterNumericRange InputFilterNumericRange(Guid objectId)
        {
            return new DownloadRequestInputFilterNumericRangeImpl(objectId);
        }

        public static IDownloadRequestInputFilterString InputFilterString()
        {
            return new DownloadRequestInputFilterStringImpl();
        }

        public static IDownloadRequestInputFilterString InputFilterString(Guid objectId)
        {
            return new DownloadRequestInputFilterStringImpl(objectId);
        }

        public static IDownloadRequestInputFilterStringRange InputFilterStringRange()
        {
            return new DownloadRequestInputFilterStringRangeImpl();
        }

        public static IDownloadRequestInputFilterStringRange InputFilterStringRange(Guid objectId)
        {
            return new DownloadRequestInputFilterStringRangeImpl(objectId);
        }

        public static IDownloadRequestNumericFixFilter NumericFixFilter(Guid objectId)
        {
            return new DownloadRequestNumericFixFilterImpl(objectId);
        }

        public static IDownloadRequestNumericRangeFixFilter NumericRangeFixFilter(Guid objectId)
        {
            return new DownloadRequestNumericRangeFixFilterImpl(objectId);
        }

        public static IDownloadRequestScheduleFilter ScheduleFilter()
        {
            return new DownloadRequestScheduleFilterImpl();
        }

        public static IDownloadRequestScheduleFilter ScheduleFilter(Guid objectId)
        {
            return new DownloadRequestScheduleFilterImpl(objectId);
        }

        public static IDownloadRequestScheduleFilterDynamicSettings ScheduleFilterDynamicSettings()
        {
            return new DownloadRequestScheduleFilterDynamicSettingsImpl();
        }

        public static IDownloadRequestScheduleFilterDynamicSettings ScheduleFilterDynamicSettings(Guid objectId)
        {
            return new DownloadRequestScheduleFilterDynamicSettingsImpl(objectId);
        }

        public static IDownloadRequestScheduleFilterStaticSettings ScheduleFilterStaticSettings()
        {
            return new DownloadRequestScheduleFilterStaticSettingsImpl();
        }

        public static IDownloadRequestScheduleFilterStaticSettings ScheduleFilterStaticSettings(Guid objectId)
        {
            return new DownloadRequestScheduleFilterStaticSettingsImpl(objectId);
        }

        public static IDownloadRequestPredefinedFilter PredefinedFilter(Guid objectId)
        {
            return new DownloadRequestPredefinedFilterImpl(objectId);
        }

        public static IDownloadRequestPredefinedFilterAllSettings PredefinedFilterAllSettings()
        {
            return new DownloadRequestPredefinedFilterAllSettingsImpl();
        }

        public static IDownloadRequestPredefinedFilterAllSettings PredefinedFilterAllSettings(Guid objectId)
        {
            return new DownloadRequestPredefinedFilterAllSettingsImpl(objectId);
        }

        public static IDownloadRequestPredefinedFilterDiscreteSettings PredefinedFilterDiscreteSettings()
        {
            return new DownloadRequestPredefinedFilterDiscreteSettingsImpl();
        }

        public static IDownloadRequestPredefinedFilterDiscreteSettings PredefinedFilterDiscreteSettings(Guid objectId)
        {
            return new DownloadRequestPredefinedFilterDiscreteSettingsImpl(objectId);
        }

        public static IDownloadRequestScriptFilter ScriptFilter()
        {
            return new DownloadRequestScriptFilterImpl();
        }

        public static IDownloadRequestScriptFilter ScriptFilter(Guid objectId)
        {
            return new DownloadRequestScriptFilterImpl(objectId);
        }

        public static IDownloadRequestScriptFilterDynamicSettings ScriptFilterDynamicSettings()
        {
            return new DownloadRequestScriptFilterDynamicSettingsImpl();
        }

        public static IDownloadRequestScriptFilterDynamicSettings ScriptFilterDynamicSettings(Guid objectId)
        {
            return new DownloadRequestScriptFilterDynamicSettingsImpl(objectId);
        }

        public static IDownloadRequestScriptFilterStaticSettings ScriptFilterStaticSettings()
        {
            return new DownloadRequestScriptFilterStaticSettingsImpl();
        }

        public static IDownloadRequestScriptFilterStaticSettings ScriptFilterStaticSettings(Guid objectId)
        {
            return new DownloadRequestScriptFilterStaticSettingsImpl(objectId);
        }

        public static IDownloadRequestStringFixFilter StringFixFilter(Guid objectId)
        {
            return new DownloadRequestStringFixFilterImpl(objectId);
        }

        public static IDownloadRequestStringRangeFixFilter StringRangeFixFilter(Guid objectId)
        {
            return new DownloadRequestStringRangeFixFilterImpl(objectId);
        }

        public static IDownloadRequestStringNotEmptyFilter StringNotEmptyFilter(Guid objectId)
        {
            return new DownloadRequestStringNotEmptyFilterImpl(objectId);
        }

        public static IDownloadRequestStringEmptyFilter StringEmptyFilter(Guid objectId)
        {
            return new DownloadRequestStringEmptyFilterImpl(objectId);
        }

        public static IDownloadRequestFilterAssociation FilterAssociation(Guid objectId)
        {
            return new DownloadRequestFilterAssociationImpl(objectId);
        }

        public static IDownloadRequestPackage Package(Guid objectId)
        {
            return new DownloadRequestPackageImpl(objectId);
        }

        public static IDownloadRequestTable Table(Guid objectId)
        {
            return new DownloadRequestTableImpl(objectId);
        }

        /// <summary>
        /// Takes no id at all, unlike the other factories, and always uses the parameterless
        /// constructor.
        /// </summary>
        public static IDownloadRequestDependentTableDependencySettings DownloadRequestDependentTableDependencySettings()
        {
            return new DownloadRequestDependentTableDependencySettingsImpl();
        }

        public static IDownloadRequestExpressionFilter DownloadRequestExpressionFilter(Guid objectId)
        {
            return new DownloadRequestExpressionFilterImpl(objectId);
        }

        /// <summary>
        /// The mutable root of the model, which owns a list of packages and the connection,
        /// credential and privacy settings that sit beside it.
        /// </summary>
        private sealed class DownloadRequestImpl
            : BaseDownloadRequestObject,
            IDownloadRequest
        {
            /// <summary>
            /// Holds the packages behind Packages. The field is readonly, so the collection
            /// instance never changes and only its contents do, through Add and Remove.
            /// </summary>
            private readonly BasePackageCollection<IDownloadRequestPackage> _packageCollection = new BasePackageCollection<IDownloadRequestPackage>();

            /// <summary>
            /// Sets the privacy level to 0 and the password to a non-null string, so ToString and
            /// the snapshot constructor never read a null password. ConnectionId and CredentialId
            /// keep their default Guid.Empty until they are set.
            /// </summary>
            public DownloadRequestImpl(Guid objectId) : base(objectId)
            {
                PrivacyProtectionLevel = 0;
                PrivacyProtectionPassword = "";
            }

            /// <summary>
            /// Delegates to the id constructor with Guid.NewGuid(), so the privacy defaults above
            /// apply here as well.
            /// </summary>
            public DownloadRequestImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Only ToMutableObject on the snapshot can reach this constructor, because it is
            /// internal. The snapshot's package snapshots pass through AsMutableList to become a
            /// list of IDownloadRequestPackage, which the collection's list-taking Add accepts.
            /// </summary>
            internal DownloadRequestImpl(IDownloadRequestSnapshot snapshot) : base(snapshot)
            {
                ConnectionId = snapshot.ConnectionId;
                CredentialId = snapshot.CredentialId;
                PrivacyProtectionLevel = snapshot.PrivacyProtectionLevel;
                PrivacyProtectionPassword = snapshot.PrivacyProtectionPassword;
                _packageCollection.Add(snapshot.Packages.AsMutableList());
            }

            public Guid ConnectionId { get; set; }

            public Guid CredentialId { get; set; }

            public int PrivacyProtectionLevel { get; set; }

            public string PrivacyProtectionPassword { get; set; }

            /// <summary>
            /// Exposes the collection's Values as a ReadOnlyCollection, so callers must go through
            /// Add or Remove to change the package list.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<IDownloadRequestPackage> Packages => _packageCollection.Values;

            /// <summary>
            /// Searches the tree depth-first and returns the first match. It checks this request's
            /// own ObjectId, then asks each package in list order, and returns the first non-null
            /// answer. For example, with packages P1 and P2 where only P2 contains the id, P1
            /// returns null and P2's result comes back. If nothing matches, the result is null.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId)) return this;
                foreach (var package in Packages)
                {
                    var result = package.GetObjectByObjectId(objectId);
                    if (result != null) return result;
                }

                return null;
            }

            /// <summary>
            /// Delegates to BasePackageCollection, which decides how duplicates and nulls are
            /// handled.
            /// </summary>
            public void Add(IDownloadRequestPackage package)
            {
                _packageCollection.Add(package);
            }

            public void Add(IList<IDownloadRequestPackage> packages)
            {
                _packageCollection.Add(packages);
            }

            public void Remove(IDownloadRequestPackage package)
            {
                _packageCollection.Remove(package);
            }

            /// <summary>
            /// Delegates to DownloadRequestValidator. ToImmutable calls this before building a
            /// snapshot, so the snapshot constructor only runs after the validator has run.
            /// </summary>
            public override void Validate()
            {
                DownloadRequestValidator.Validate(this);
            }

            public IDownloadRequestSnapshot ToImmutable()
            {
                // Validation comes first so that a snapshot is never constructed from a request
                // that fails validation while the validator is running.
                Validate();
                return new DownloadRequestSnapshotImpl(this);
            }

            /// <summary>
            /// Lets callers that hold base-typed references receive a snapshot. Both out overloads
            /// route through the typed ToImmutable, so validation always runs.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Any object that does not implement IDownloadRequest becomes null through the
            /// as-cast, and the result is then false.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadRequest);
            }

            /// <summary>
            /// Compares ObjectId only, so two requests with the same id but different packages or
            /// settings count as equal. GetHashCode follows the same rule.
            /// </summary>
            public bool Equals(IDownloadRequest obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Prints the scalar properties and only the number of packages, not the packages
            /// themselves.
            /// </summary>
            public override string ToString()
            {
                return $"IDownloadRequest[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(ConnectionId)}={ConnectionId}," +
                       $"{nameof(CredentialId)}={CredentialId}," +
                       $"{nameof(PrivacyProtectionLevel)}={PrivacyProtectionLevel}," +
                       $"{nameof(PrivacyProtectionPassword)}={PrivacyProtectionPassword}," +
                       $"{nameof(Packages)}={Packages.Count}" +
                       "]";
            }
        }

        /// <summary>
        /// A read-only counterpart of DownloadRequestImpl: every property is get-only and filled
        /// once in the constructor.
        /// </summary>
        private sealed class DownloadRequestSnapshotImpl
            : BaseDownloadRequestObjectSnapshot,
            IDownloadRequestSnapshot
        {
            /// <summary>
            /// This constructor is internal and is reached from DownloadRequestImpl.ToImmutable
            /// after Validate has run. AsImmutableList turns the mutable packages into package
            /// snapshots, which are then wrapped in a ReadOnlyCollection.
            /// </summary>
            internal DownloadRequestSnapshotImpl(IDownloadRequest downloadRequest) : base(downloadRequest)
            {
                ConnectionId = downloadRequest.ConnectionId;
                CredentialId = downloadRequest.CredentialId;
                PrivacyProtectionLevel = downloadRequest.PrivacyProtectionLevel;
                PrivacyProtectionPassword = downloadRequest.PrivacyProtectionPassword;
                Packages = new System.Collections.ObjectModel.ReadOnlyCollection<IDownloadRequestPackageSnapshot>(downloadRequest.Packages.AsImmutableList());
            }

            public Guid ConnectionId { get; }

            public Guid CredentialId { get; }

            public int PrivacyProtectionLevel { get; }

            public string PrivacyProtectionPassword { get; }

            public System.Collections.ObjectModel.ReadOnlyCollection<IDownloadRequestPackageSnapshot> Packages { get; }

            /// <summary>
            /// Uses the same depth-first search as the mutable form: first itself, then each
            /// package snapshot in order, returning the first non-null result, or null if nothing
            /// matches.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId)) return this;
                foreach (var package in Packages)
                {
                    var result = package.GetObjectByObjectId(objectId);
                    if (result != null) return result;
                }

                return null;
            }

            /// <summary>
            /// Returns a new DownloadRequestImpl built from this snapshot. The snapshot's own
            /// properties are get-only, so later setter calls on the returned object leave the
            /// snapshot's scalar values unchanged.
            /// </summary>
            public IDownloadRequest ToMutableObject()
            {
                return new DownloadRequestImpl(this);
            }

            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Both out overloads delegate to the typed ToMutableObject, so they return the same
            /// kind of fresh object.
            /// </summary>
            public void ToMutableObject(out IDownloadRequest mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Anything that does not implement IDownloadRequestSnapshot becomes null through the
            /// cast, so the result is false for it even when the ObjectId is the same.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadRequestSnapshot);
            }

            public bool Equals(IDownloadRequestSnapshot obj)
            {
                // Like the mutable form, equality rests on ObjectId alone, and GetHashCode matches
                // it.
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Shows the package count rather than the package contents.
            /// </summary>
            public override string ToString()
            {
                return $"IDownloadRequestSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(ConnectionId)}={ConnectionId}," +
                       $"{nameof(CredentialId)}={CredentialId}," +
                       $"{nameof(PrivacyProtectionLevel)}={PrivacyProtectionLevel}," +
                       $"{nameof(PrivacyProtectionPassword)}={PrivacyProtectionPassword}," +
                       $"{nameof(Packages)}={Packages.Count}" +
                       "]";
            }
        }

        private sealed partial class DownloadRequestDateTimeFixFilterImpl
            : BaseDownloadRequestObject,
            IDownloadRequestDateTimeFixFilter
        {
            /// <summary>
            /// Private storage behind Values. Every mutating method on this class delegates to it,
            /// so any ordering or duplicate rules come from DateTimeFilterValuesCollection.
            /// </summary>
            private DateTimeFilterValuesCollection FilterValues { get; } = new DateTimeFilterValuesCollection();

            /// <summary>
            /// DataType, Scope and IsRequired are get-only, so this constructor is the only place
            /// these values can be set for a new filter. Name and FilterClause stay unset until a
            /// caller assigns them.
            /// </summary>
            public DownloadRequestDateTimeFixFilterImpl(Guid objectId) : base(objectId)
            {
                Scope = EFilterScope.Global;
                DataType = EFieldDataType.Date;
                IsRequired = true;
            }

            /// <summary>
            /// Copies every property from the snapshot, including the get-only ones, so the rebuilt
            /// filter may carry a scope, type or required flag different from the defaults in the
            /// id constructor. Values are then added through the collection's list-taking Add.
            /// </summary>
            internal DownloadRequestDateTimeFixFilterImpl(IDownloadRequestDateTimeFixFilterSnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                FilterClause = snapshot.FilterClause;
                FilterValues.Add(snapshot.Values);
            }

            public string Name { get; set; }

            /// <summary>
            /// Fixed once the constructor finishes; a caller cannot change it afterwards, whichever
            /// constructor set it.
            /// </summary>
            public EFieldDataType DataType { get; }

            public EFilterScope Scope { get; }

            public bool IsRequired { get; }

            public EFilterClause FilterClause { get; set; }

            /// <summary>
            /// Values is a read-only view of the collection, so callers change it only through the
            /// Add, Insert and Remove methods below.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<DateTime> Values => FilterValues.Values;

            /// <summary>
            /// Computed on each read and always DateTimeFix, whatever the constructor was given.
            /// </summary>
            public EFilterType FilterType => EFilterType.DateTimeFix;

            public void Add(DateTime value)
            {
                FilterValues.Add(value);
            }

            public void Add(IList<DateTime> values)
            {
                FilterValues.Add(values);
            }

            /// <summary>
            /// The collection itself decides how AddStable differs from Add; this method passes the
            /// value straight through.
            /// </summary>
            public void AddStable(DateTime value)
            {
                FilterValues.AddStable(value);
            }

            public void AddStable(IList<DateTime> values)
            {
                FilterValues.AddStable(values);
            }

            /// <summary>
            /// Index checking for InsertAt and RemoveAt is left to DateTimeFilterValuesCollection.
            /// </summary>
            public void InsertAt(int index, DateTime value)
            {
                FilterValues.InsertAt(index, value);
            }

            public void Remove(DateTime value)
            {
                FilterValues.Remove(value);
            }

            public void Remove(IList<DateTime> values)
            {
                FilterValues.Remove(values);
            }

            public void RemoveAt(int index)
            {
                FilterValues.RemoveAt(index);
            }

            /// <summary>
            /// Empties the values only; Name, FilterClause and the fixed properties stay as they
            /// are.
            /// </summary>
            public void Clear()
            {
                FilterValues.Clear();
            }

            /// <summary>
            /// Delegates to DownloadRequestDateTimeFixFilterValidator, which ToImmutable always
            /// calls before it builds a snapshot.
            /// </summary>
            public override void Validate()
            {
                DownloadRequestDateTimeFixFilterValidator.Validate(this);
            }

            /// <summary>
            /// As with the request, the typed snapshot is built only after Validate has run on this
            /// filter.
            /// </summary>
            public IDownloadRequestDateTimeFixFilterSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRequestDateTimeFixFilterSnapshotImpl(this);
            }

            /// <summary>
            /// The three out overloads serve callers that hold the object, filter or fix-filter
            /// snapshot interface types. Each one delegates to the typed ToImmutable, so validation
            /// is never skipped.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestFixFilterSnapshot immutable)
            {
                immutable = ToImmutable();
            }
        }
    }
}
