/*
 * Private nested types that back the download request factory: a mutable package holding filters
 * and tables, its read-only snapshot, a mutable predefined filter, and conversion and equality
 * members of the numeric range fix filter snapshot. A mutable object becomes a snapshot through
 * ToImmutable, which runs its validator first and then copies the current values. A snapshot goes
 * back through ToMutableObject, which builds a new mutable object from those values. Lookups by
 * object id check the object itself and then walk its children in a fixed order, returning the
 * first match. Equality and hash codes on every type here depend on ObjectId alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.DefaultValues;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.Base;
using fentaVel.Common.Models.DownloadRequest.Validators;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Helper;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Base;

namespace fentaVel.Common.Models.DownloadRequest
{
    public static partial class DownloadRequestFactory
    {
        /// <summary>
        /// Mutable package. Filters and tables live in private collections and are exposed only as
        /// read-only views, so callers change them through the Add overloads or
        /// RemoveInactiveAndUnused.
        /// </summary>
        private sealed class DownloadRequestPackageImpl : BaseActivatableDownloadRequestObject, IDownloadRequestPackage
        {
            /// <summary>
            /// A new package starts with the fixed identifier "PCKG-UD-0000" and the user-defined
            /// category. Name and Description stay null, and both collections start empty.
            /// </summary>
            public DownloadRequestPackageImpl(Guid objectId) : base(objectId)
            {
                Identifier = "PCKG-UD-0000";
                Category = EPackageCategory.Userdefined;
            }
            /// <summary>
            /// Rebuilds a mutable package from a snapshot. It copies the scalar values and turns
            /// each filter and table snapshot into a mutable object through AsMutableList before
            /// adding it.
            /// </summary>
            internal DownloadRequestPackageImpl(IDownloadRequestPackageSnapshot snapshot) : base(snapshot)
            {
                Identifier = snapshot.Identifier;
                Name = snapshot.Name;
                Description = snapshot.Description;
                Category = snapshot.Category;
                FilterCollection.Add(snapshot.Filters.AsMutableList<IDownloadRequestFilterSnapshot, IDownloadRequestFilter>());
                TableCollection.Add(snapshot.Tables.AsMutableList());
            }

            public string Identifier { get; set; }

            public string Name { get; set; }

            public string Description { get; set; }

            public EPackageCategory Category { get; set; }

            /// <summary>
            /// The collection is created with the object, so both constructors can add to it
            /// straight away.
            /// </summary>
            private BaseFilterCollection<IDownloadRequestFilter> FilterCollection { get; } = new BaseFilterCollection<IDownloadRequestFilter>();
            public ReadOnlyCollection<IDownloadRequestFilter> Filters => FilterCollection.Values;

            private BaseTableCollection<IDownloadRequestTable> TableCollection { get; } = new BaseTableCollection<IDownloadRequestTable>();
            public ReadOnlyCollection<IDownloadRequestTable> Tables => TableCollection.Values;

            /// <summary>
            /// Checks the package itself first, then asks each filter and then each table to search
            /// its own subtree. The first non-null hit wins. If a filter and a table both matched,
            /// the filter would be returned. Returns null when nothing matches.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                IObject obj;
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                foreach (var filter in Filters)
                {
                    if ((obj = filter.GetObjectByObjectId(objectId)) != null)
                    {
                        return obj;
                    }
                }

                foreach (var table in Tables)
                {
                    if ((obj = table.GetObjectByObjectId(objectId)) != null)
                    {
                        return obj;
                    }
                }

                return null;
            }

            /// <summary>
            /// Prunes in two passes. First it removes inactive top-level tables and cleans each
            /// remaining table recursively. Then it drops every filter that no remaining table
            /// references. The order matters: filters used only by removed tables must not count as
            /// used.
            /// </summary>
            public override void RemoveInactiveAndUnused()
            {
                // The loop runs backwards so RemoveAt does not shift items that are still to be
                // visited. With three tables where 0 and 2 are inactive, i=2 is removed, i=1 is
                // cleaned, and i=0 is removed.
                for (var i = Tables.Count-1; i >= 0; i--)
                {
                    var table = Tables[i];
                    if (!table.IsActive)
                    {
                        TableCollection.RemoveAt(i);
                        // A removed table is not cleaned, because it is already gone from the
                        // collection.
                        continue;
                    }

                    table.RemoveInactiveAndUnused();
                }

                // clean up filters
                var usedFilters = AllTablesAsFlatCollection.SelectMany(x => x.FilterAssociations).Select(x => x.FilterReference).Distinct().ToList(); // detect filters that are used

                // This loop also runs backwards so removal is safe. When no tables remain,
                // usedFilters is empty and every filter is removed.
                for (var i = Filters.Count - 1; i >= 0; i--)
                {
                    var filter = Filters[i];
                    if (!usedFilters.Contains(filter.ObjectId))
                    {
                        FilterCollection.RemoveAt(i); // remove unused filters
                    }
                }

            }

            /// <summary>
            /// These Add overloads simply forward to the underlying collection. How duplicates or
            /// null entries are handled depends on that collection.
            /// </summary>
            public void Add(IDownloadRequestFilter filter)
            {
                FilterCollection.Add(filter);
            }

            public void Add(IList<IDownloadRequestFilter> filters)
            {
                FilterCollection.Add(filters);
            }

            /// <summary>
            /// This value is recomputed through PackageHelper on every access and is not cached. It
            /// reflects the tables as they are at the moment of the call.
            /// </summary>
            public ReadOnlyCollection<IDownloadRequestTable> AllTablesAsFlatCollection => PackageHelper.AllTablesAsFlatCollection(this);

            public void Add(IDownloadRequestTable table)
            {
                TableCollection.Add(table);
            }

            public void Add(IList<IDownloadRequestTable> tables)
            {
                TableCollection.Add(tables);
            }

            /// <summary>
            /// Validation is handed to DownloadRequestPackageValidator. ToImmutable calls it before
            /// each snapshot is built.
            /// </summary>
            public override void Validate()
            {
                DownloadRequestPackageValidator.Validate(this);
            }

            /// <summary>
            /// The validator runs on the current state before the snapshot constructor copies
            /// values. A snapshot is therefore only built after validation has been invoked.
            /// </summary>
            public IDownloadRequestPackageSnapshot ToImmutable()
            {
                this.Validate();
                return new DownloadRequestPackageSnapshotImpl(this);
            }

            /// <summary>
            /// These out overloads let callers that hold a base interface get the same snapshot as
            /// the parameterless ToImmutable, typed to that interface.
            /// </summary>
            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }
            public override void ToImmutable(out IActivatableDownloadRequestObjectSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }

            public void ToImmutable(out IDownloadRequestPackageSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }

            #region Equatable members

            /// <summary>
            /// Equality is identity by ObjectId only. Two packages with different names, filters or
            /// tables but the same ObjectId are equal, and any object that does not cast to
            /// IDownloadRequestPackage is unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                return Equals(obj as IDownloadRequestPackage);
            }

            public bool Equals(IDownloadRequestPackage obj)
            {
                if (obj == null) return false;
                return ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// The hash uses only ObjectId, which keeps it consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Filters and Tables are shown as counts, not contents, so the string stays short.
            /// </summary>
            public override string ToString()
            {
                return "IDownloadRequestPackage[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(IsActive)}={IsActive}," +
                       $"{nameof(Identifier)}={Identifier}," +
                       $"{nameof(Name)}={Name}," +
                       $"{nameof(Description)}={Description}," +
                       $"{nameof(Category)}={Category}," +
                       $"{nameof(Filters)}={Filters.Count}," +
                       $"{nameof(Tables)}={Tables.Count}" +
                       "]";
            }

            #endregion
        }

        /// <summary>
        /// Read-only counterpart of the package. Every property is get-only and is fixed in the
        /// constructor.
        /// </summary>
        private sealed class DownloadRequestPackageSnapshotImpl : BaseActivatableDownloadRequestObjectSnapshot, IDownloadRequestPackageSnapshot
        {
            /// <summary>
            /// Copies the scalars and converts each mutable filter and table into its snapshot form
            /// through AsImmutableList. Each list is then wrapped in a ReadOnlyCollection.
            /// </summary>
            internal DownloadRequestPackageSnapshotImpl(IDownloadRequestPackage obj) : base(obj)
            {
                Identifier = obj.Identifier;
                Name = obj.Name;
                Description = obj.Description;
                Category = obj.Category;
                Filters = new ReadOnlyCollection<IDownloadRequestFilterSnapshot>(obj.Filters.AsImmutableList<IDownloadRequestFilter, IDownloadRequestFilterSnapshot>());
                Tables = new ReadOnlyCollection<IDownloadRequestTableSnapshot>(obj.Tables.AsImmutableList());
            }

            public string Identifier { get; }

            public string Name { get; }

            public string Description { get; }

            public EPackageCategory Category { get; }

            public ReadOnlyCollection<IDownloadRequestFilterSnapshot> Filters { get; }

            public ReadOnlyCollection<IDownloadRequestTableSnapshot> Tables { get; }

            /// <summary>
            /// Retrieves all tables and their table dependencies from the Tables collection.
            /// </summary>
            public ReadOnlyCollection<IDownloadRequestTableSnapshot> AllTablesWithDepdencies => PackageHelper.AllTablesWithDependencies(this);

            /// <summary>
            /// Retrieves all tables as flat collection (no depdendency information)
            /// </summary>
            public ReadOnlyCollection<IDownloadRequestTableSnapshot> AllTablesAsFlatCollection => PackageHelper.AllTablesAsFlatCollection(this);

            /// <summary>
            /// Uses the same search order as the mutable package: itself, then filters, then
            /// tables, returning the first non-null result or null.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                IImmutableObject obj;
                foreach (var filter in Filters)
                {
                    if ((obj = filter.GetObjectByObjectId(objectId)) != null)
                    {
                        return obj;
                    }
                }
                foreach (var table in Tables)
                {
                    if ((obj = table.GetObjectByObjectId(objectId)) != null)
                    {
                        return obj;
                    }
                }

                return null;
            }

            /// <summary>
            /// Filter lookup by id is handed to FilterHelper.
            /// </summary>
            public IDownloadRequestFilterSnapshot GetFilter(Guid objectId)
            {
                return FilterHelper.GetFilter(this, objectId);
            }

            /// <summary>
            /// Each call builds a fresh mutable package. Editing it never changes this snapshot.
            /// </summary>
            public IDownloadRequestPackage ToMutableObject()
                => new DownloadRequestPackageImpl(this);

            /// <summary>
            /// These out overloads return the same new mutable package, typed to the requested base
            /// interface.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }
            public override void ToMutableObject(out IActivatableDownloadRequestObject mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }

            public void ToMutableObject(out IDownloadRequestPackage mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }


            #region Equatable members

            /// <summary>
            /// Like the mutable type, equality here depends only on ObjectId.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                return Equals(obj as IDownloadRequestPackageSnapshot);
            }

            public bool Equals(IDownloadRequestPackageSnapshot obj)
            {
                if (obj == null) return false;
                return ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return "IDownloadRequestPackageSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(IsActive)}={IsActive}," +
                       $"{nameof(Identifier)}={Identifier}," +
                       $"{nameof(Name)}={Name}," +
                       $"{nameof(Description)}={Description}," +
                       $"{nameof(Category)}={Category}," +
                       $"{nameof(Filters)}={Filters.Count}," +
                       $"{nameof(Tables)}={Tables.Count}" +
                       "]";
            }

            #endregion
        }

        /// <summary>
        /// Mutable predefined filter. FilterType is always Predefined. FilterClause and Scope have
        /// private setters, so only the constructors assign them.
        /// </summary>
        private sealed class DownloadRequestPredefinedFilterImpl : BaseDownloadRequestObject, IDownloadRequestPredefinedFilter
        {
            /// <summary>
            /// Defaults for a new filter: Equal clause, System scope, not required, and the
            /// settings from DownloadRequestPredefinedFilterDefautValues. The Settings setter links
            /// those settings back to this filter.
            /// </summary>
            public DownloadRequestPredefinedFilterImpl(Guid objectId) : base(objectId)
            {
                FilterClause = EFilterClause.Equal;
                Scope = EFilterScope.System;
                IsRequired = false;
                Settings = DownloadRequestPredefinedFilterDefautValues.Settings;
            }
            /// <summary>
            /// Copies every value from the snapshot. The settings are converted with AsMutable and
            /// assigned through the property, so their Parent points to this new filter.
            /// </summary>
            internal DownloadRequestPredefinedFilterImpl(IDownloadRequestPredefinedFilterSnapshot snapshot) : base(snapshot)
            {
                Name = snapshot.Name;
                InputDataTemplateId = snapshot.InputDataTemplateId;
                FilterClause = snapshot.FilterClause;
                DataType = snapshot.DataType;
                Scope = snapshot.Scope;
                IsRequired = snapshot.IsRequired;
                Settings = snapshot.Settings.AsMutable();
            }

            public string Name { get; set; }

            public string InputDataTemplateId { get; set; }

            public EFilterClause FilterClause { get; private set; }

            public EFieldDataType DataType { get; set; }

            public EFilterScope Scope { get; private set; }

            public bool IsRequired { get; set; }

            
            /// <summary>
            /// Backing field for Settings. The setter uses it to keep the parent link on the
            /// assigned settings.
            /// </summary>
            IDownloadRequestPredefinedFilterSettings _settings;
            public IDownloadRequestPredefinedFilterSettings Settings
            {
                get => _settings;
                // Null is accepted and stored without touching Parent. Assigning a new settings
                // object sets its Parent but leaves the Parent of the previous object as it was.
                set
                {
                    _settings = value;
                    if (_settings == null)
                        return;

                    _settings.Parent = this;
                }
            }
            
            public EFilterType FilterType => EFilterType.Predefined;

            /// <summary>
            /// Checks itself first, then the settings when present. Returns null when neither
            /// matches.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                IObject obj;
                if (Settings != null)
                    if ((obj = Settings.GetObjectByObjectId(objectId)) != null)
                    {
                        return obj;
                    }

                return null;
            }

            /// <summary>
            /// Validation is handed to DownloadRequestPredefinedFilterValidator.
            /// </summary>
            public override void Validate()
            {
                DownloadRequestPredefinedFilterValidator.Validate(this);
            }

            /// <summary>
            /// Runs the validator and then builds a snapshot from the current values.
            /// </summary>
            public IDownloadRequestPredefinedFilterSnapshot ToImmutable()
            {
                this.Validate();
                return new DownloadRequestPredefinedFilterSnapshotImpl(this);
            }

            public override void ToImmutable(out IDownloadRequestObjectSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }
            /// <summary>
            /// These overloads return the same snapshot as the parameterless ToImmutable, typed to
            /// the filter or base interface.
            /// </summary>
            public void ToImmutable(out IDownloadRequestFilterSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }
            public void ToImmutable(out IDownloadRequestPredefinedFilterSnapshot immutable)
            {
                immutable = this.ToImmutable();
            }

            #region Equatable members

            /// <summary>
            /// Equality is decided by ObjectId alone.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                return Equals(obj as IDownloadRequestPredefinedFilter);
            }

            public bool Equals(IDownloadRequestPredefinedFilter obj)
            {
                if (obj == null) return false;
                return ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// The hash is based only on ObjectId, matching Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Settings is written through its own ToString, so the nested text depends on the
            /// settings type.
            /// </summary>
            public override string ToString()
            {
                return "IDownloadRequestPredefinedFilter[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"{nameof(Name)}={Name}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(Settings)}={Settings}," +
                       $"{nameof(InputDataTemplateId)}={InputDataTemplateId}" +
                       "]";
            }

            #endregion
        }

        private sealed partial class DownloadRequestNumericRangeFixFilterSnapshotImpl : BaseDownloadRequestFilterSnapshot, IDownloadRequestNumericRangeFixFilterSnapshot
        {
            #region Convert methods

            /// <summary>
            /// Each overload returns the result of the parameterless ToMutableObject, typed to the
            /// requested interface.
            /// </summary>
            public override void ToMutableObject(out IDownloadRequestFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }
            public void ToMutableObject(out IDownloadRequestFixRangeFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }
            public void ToMutableObject(out IDownloadRequestNumericRangeFixFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion


            #region Equatable members

            /// <summary>
            /// Equality for this snapshot also depends only on ObjectId.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                return Equals(obj as IDownloadRequestNumericRangeFixFilterSnapshot);
            }

            public bool Equals(IDownloadRequestNumericRangeFixFilterSnapshot obj)
            {
                if (obj == null) return false;
                return ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// The hash is based only on ObjectId, matching Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Values is shown as a count rather than its entries.
            /// </summary>
            public override string ToString()
            {
                return "IDownloadRequestNumericRangeFixFilterSnapshot[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"{nameof(Name)}={Name}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(Values)}={Values.Count}" +
                       "]";
            }

            #endregion
        }
    }
}
