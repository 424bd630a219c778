/*
 * Builds the in-memory model for a download definition and for predefined input-filter value
 * results, each as a pair of a mutable object and an immutable snapshot. Callers get mutable
 * objects only through the public static methods at the bottom, which return interfaces while the
 * concrete classes stay private. A mutable object becomes a snapshot through ToImmutable, which
 * runs the matching validator first and then copies every property, turning nested objects and
 * lists into their immutable forms. A snapshot goes back through ToMutableObject, which passes
 * itself to an internal constructor of the mutable class. Equality and hash codes of every class
 * rest on ObjectId alone, so two objects with the same id compare equal whatever their other
 * values.
 */
using fentaVel.Common.Models.Download.Base;
using fentaVel.Common.Models.Download.Collections;
using fentaVel.Common.Models.Download.Interfaces;
using fentaVel.Common.Models.Download.Validators;
using fentaVel.Common.Models.DownloadDataStructure.Collections;
using fentaVel.Common.Models.DownloadDataStructure.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces.Base;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.Download
{
    /// <summary>
    /// Each pair of public methods here creates one mutable type, either with a fresh Guid or with
    /// the id the caller passes.
    /// </summary>
    public static class DownloadFactory
    {
        #region Private inner classes

        /// <summary>
        /// Mutable download definition that owns its list of download requests and refers to export
        /// settings and a record limitation; its immutable pair is DownloadDefinitionSnapshotImpl.
        /// </summary>
        private sealed class DownloadDefinitionImpl : BaseDownloadObject, IDownloadDefinition
        {
            /// <summary>
            /// Holds the requests behind DownloadRequests; callers change it only through the Add
            /// overloads and RemoveAllDownloadRequests, because the property hands out a read-only
            /// view.
            /// </summary>
            private readonly DownloadRequestCollection _downloadRequestCollection = new DownloadRequestCollection();

            /// <summary>
            /// Sets Slots to 2 but leaves RecordsLimitation null; only the parameterless
            /// constructor below fills it, so DownloadDefinition(Guid) returns a definition with no
            /// limitation object until one is assigned.
            /// </summary>
            public DownloadDefinitionImpl(Guid objectId) : base(objectId)
            {
                Slots = 2; // by default
            }

            /// <summary>
            /// Chains to the Guid constructor with a new id, so Slots is 2, then attaches a fresh
            /// limitation whose LimitType is NoLimit and whose Limit is 0.
            /// </summary>
            public DownloadDefinitionImpl() : this(Guid.NewGuid())
            {
                RecordsLimitation = DownloadRecordsLimitation();
            }

            /// <summary>
            /// Rebuilds a mutable definition from a snapshot. It chains to the base rather than to
            /// the Guid constructor, so the default of 2 slots never applies and Slots takes the
            /// snapshot value, for example 4 stays 4. Nested parts come back as new mutable objects
            /// through AsMutable, ToMutableObject and AsMutableList.
            /// </summary>
            internal DownloadDefinitionImpl(IDownloadDefinitionSnapshot snapshot) : base(snapshot)
            {
                ScheduleId  = snapshot.ScheduleId;
                OwnerId = snapshot.OwnerId;
                Name = snapshot.Name;
                Slots = snapshot.Slots;
                TargetFormatExportSettings = snapshot.TargetFormatExportSettings.AsMutable();
                DownloadPackageRecordCount = snapshot.DownloadPackageRecordCount;
                RecordsLimitation = snapshot.RecordsLimitation.ToMutableObject();
                RepositoryConditionSize = snapshot.RepositoryConditionSize;
                // The converted requests go into the owned collection, which later drives
                // DownloadRequests and the search in GetObjectByObjectId.
                _downloadRequestCollection.Add(snapshot.DownloadRequests.AsMutableList());
            }

            #region IDownloadDefinition implementation

            public Guid ScheduleId { get; set; }
            public Guid OwnerId { get; set; }
            public string Name { get; set; }
            public int Slots { get; set; }
            public int? DownloadPackageRecordCount { get; set; }
            public int? RepositoryConditionSize { get; set; }
            public IExportSettings TargetFormatExportSettings { get; set; }
            public IDownloadRecordsLimitation RecordsLimitation { get; set; }
            /// <summary>
            /// Read from the collection on every access; the caller gets a read-only view, not a
            /// list it can add to.
            /// </summary>
            public ReadOnlyCollection<IDownloadRequest> DownloadRequests => _downloadRequestCollection.Values;

            #region Base implementation

            /// <summary>
            /// Searches depth first for the object with the given id: this definition, then the
            /// export settings tree, then each request in list order. The first hit wins and null
            /// means no match. The record limitation is not part of the search.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId)) return this;

                IObject o;

                // Export settings may be unset on a mutable definition, so they are skipped when
                // null rather than searched.
                if(TargetFormatExportSettings != null)
                {
                    if((o = TargetFormatExportSettings.GetObjectByObjectId(objectId)) != null) return o;
                }

                // Each request runs its own GetObjectByObjectId, so ids of objects nested inside a
                // request are found here too.
                foreach (var downloadRequest in DownloadRequests)
                {
                    if ((o = downloadRequest.GetObjectByObjectId(objectId)) != null) return o;
                }

                return null;
            }
            #endregion

            public void Add(IDownloadRequest downloadRequest)
            {
                _downloadRequestCollection.Add(downloadRequest);
            }

            /// <summary>
            /// Hands a whole list to the request collection in one call.
            /// </summary>
            public void Add(IList<IDownloadRequest> downloadRequests)
            {
                _downloadRequestCollection.Add(downloadRequests);
            }

            /// <summary>
            /// Empties the request list only; export settings, the limitation and the scalar fields
            /// are left as they are.
            /// </summary>
            public void RemoveAllDownloadRequests()
            {
                _downloadRequestCollection.Clear();
            }


            #endregion

            #region IValidatableObject implementation

            /// <summary>
            /// All rule checks live in DownloadDefinitionValidator; ToImmutable calls this before
            /// any copying starts.
            /// </summary>
            public override void Validate()
            {
                DownloadDefinitionValidator.Validate(this);
            }
            #endregion

            #region IConvertibleMutable<IDownloadDefinitionSnapshot> implementation

            /// <summary>
            /// Validates first, so a snapshot is only built after the validator returns. The
            /// snapshot constructor then calls RecordsLimitation.ToImmutable, which runs the
            /// limitation's own validator as a second step.
            /// </summary>
            public IDownloadDefinitionSnapshot ToImmutable()
            {
                Validate();
                return new DownloadDefinitionSnapshotImpl(this);
            }

            /// <summary>
            /// Out-parameter form of ToImmutable with the same validation and the same result.
            /// </summary>
            public void ToImmutable(out IDownloadDefinitionSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion

            /// <summary>
            /// The as-cast yields null for any object that does not implement IDownloadDefinition,
            /// so such an object is unequal even when its id matches.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadDefinition);
            }

            /// <summary>
            /// Identity is the ObjectId only: two definitions with equal ids but different names or
            /// slot counts are equal.
            /// </summary>
            public bool Equals(IDownloadDefinition obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Hashes the same ObjectId that Equals compares, keeping hash-based collections
            /// consistent with equality.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Prints scalar fields and only the number of requests, so a definition with three
            /// requests shows DownloadRequests=3 rather than their contents; RecordsLimitation and
            /// RepositoryConditionSize are not printed.
            /// </summary>
            public override string ToString()
            {
                return
                    "IDownloadDefinition[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"{nameof(ScheduleId)}={ScheduleId}," +
                        $"{nameof(OwnerId)}={OwnerId}," +
                        $"{nameof(DownloadPackageRecordCount)}={DownloadPackageRecordCount}," +
                        $"Name={Name}," +
                        $"{nameof(Slots)}={Slots}," +
                        $"{nameof(TargetFormatExportSettings)}={TargetFormatExportSettings}," +
                        $"{nameof(DownloadRequests)}={DownloadRequests.Count}" +
                    "]";
            }
        }

        /// <summary>
        /// Immutable copy of a definition; every property is get-only and nested parts are held in
        /// their snapshot forms.
        /// </summary>
        private sealed class DownloadDefinitionSnapshotImpl : BaseDownloadObjectSnapshot, IDownloadDefinitionSnapshot
        {
            #region IDownloadDefinition implementation

            /// <summary>
            /// Copies scalars directly and converts nested parts: export settings through
            /// AsImmutable, the limitation through ToImmutable and the requests through
            /// AsImmutableList wrapped in a new ReadOnlyCollection. The only caller in this class
            /// is ToImmutable of the mutable definition, after validation.
            /// </summary>
            internal DownloadDefinitionSnapshotImpl(IDownloadDefinition obj) : base(obj)
            {
                ScheduleId = obj.ScheduleId;
                OwnerId = obj.OwnerId;
                Name = obj.Name;
                Slots = obj.Slots;
                DownloadPackageRecordCount = obj.DownloadPackageRecordCount;
                TargetFormatExportSettings = obj.TargetFormatExportSettings.AsImmutable();
                RecordsLimitation = obj.RecordsLimitation.ToImmutable();
                RepositoryConditionSize = obj.RepositoryConditionSize;
                DownloadRequests = new ReadOnlyCollection<IDownloadRequestSnapshot>(obj.DownloadRequests.AsImmutableList());
            }

            public Guid ScheduleId { get; }
            public Guid OwnerId { get; }
            public string Name { get; }
            public int Slots { get; }
            public int? DownloadPackageRecordCount { get; }
            public int? RepositoryConditionSize { get; }
            public IExportSettingsSnapshot TargetFormatExportSettings { get; }
            public IDownloadRecordsLimitationSnapshot RecordsLimitation { get; }
            public ReadOnlyCollection<IDownloadRequestSnapshot> DownloadRequests { get; }

            #region Base implementation

            /// <summary>
            /// Same search order as the mutable version: this snapshot, the export settings, then
            /// each request in order, returning the first match or null.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId)) return this;

                IImmutableObject o;

                if ((o = TargetFormatExportSettings.GetObjectByObjectId(objectId)) != null) return o;

                foreach (var downloadRequest in DownloadRequests)
                {
                    if ((o = downloadRequest.GetObjectByObjectId(objectId)) != null) return o;
                }

                return null;
            }
            #endregion

            #endregion

            #region IContraVarianceConvertibleImmutable<IDownloadDefinition>

            /// <summary>
            /// Returns a new mutable definition built by the snapshot constructor of
            /// DownloadDefinitionImpl; the snapshot itself stays unchanged because its properties
            /// are get-only.
            /// </summary>
            public IDownloadDefinition ToMutableObject()
            {
                return new DownloadDefinitionImpl(this);
            }

            /// <summary>
            /// Out-parameter form of ToMutableObject.
            /// </summary>
            public void ToMutableObject(out IDownloadDefinition mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion

            /// <summary>
            /// Any object that does not implement IDownloadDefinitionSnapshot is unequal, because
            /// the as-cast yields null.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadDefinitionSnapshot);
            }

            /// <summary>
            /// As with the mutable class, only ObjectId decides equality.
            /// </summary>
            public bool Equals(IDownloadDefinitionSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Same fields as the mutable ToString under a snapshot prefix, with Name printed
            /// before DownloadPackageRecordCount.
            /// </summary>
            public override string ToString()
            {
                return
                    "IDownloadDefinitionSnapshot[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"{nameof(ScheduleId)}={ScheduleId}," +
                        $"{nameof(OwnerId)}={OwnerId}," +
                        $"Name={Name}," +
                        $"{nameof(DownloadPackageRecordCount)}={DownloadPackageRecordCount}," +
                        $"{nameof(Slots)}={Slots}," +
                        $"{nameof(TargetFormatExportSettings)}={TargetFormatExportSettings}," +
                        $"{nameof(DownloadRequests)}={DownloadRequests.Count}" +
                    "]";
            }
        }

        /// <summary>
        /// Mutable record limitation made of a LimitType and an integer Limit.
        /// </summary>
        private sealed class DownloadRecordsLimitationImpl : BaseDownloadObject, IDownloadRecordsLimitation
        {
            /// <summary>
            /// Starts with LimitType NoLimit; Limit keeps the int default of 0.
            /// </summary>
            public DownloadRecordsLimitationImpl(Guid objectId) : base(objectId)
            {
                LimitType = EDownloadRecordLimitType.NoLimit;
            }

            public DownloadRecordsLimitationImpl() : this(Guid.NewGuid())
            {
                
            }

            /// <summary>
            /// Copies LimitType and Limit from a snapshot; this is what the snapshot's
            /// ToMutableObject and the definition's snapshot constructor rely on.
            /// </summary>
            public DownloadRecordsLimitationImpl(IDownloadRecordsLimitationSnapshot snapshot) : base(snapshot)
            {
                LimitType = snapshot.LimitType;
                Limit = snapshot.Limit;
            }

            #region IDownloadRecordsLimitation implementation

            public EDownloadRecordLimitType LimitType { get; set; }
            public int Limit { get; set; }

            #endregion

            #region IValidatableObject implementation

            /// <summary>
            /// Rules live in DownloadRecordsLimitationValidator; this also runs whenever a
            /// definition that holds this limitation is turned into a snapshot.
            /// </summary>
            public override void Validate()
            {
                DownloadRecordsLimitationValidator.Validate(this);
            }
            #endregion

            #region IConvertibleMutable implementation

            /// <summary>
            /// Validates, then copies LimitType and Limit into a new snapshot.
            /// </summary>
            public IDownloadRecordsLimitationSnapshot ToImmutable()
            {
                Validate();
                return new DownloadRecordsLimitationSnapshotImpl(this);
            }

            public void ToImmutable(out IDownloadRecordsLimitationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadRecordsLimitation);
            }

            public bool Equals(IDownloadRecordsLimitation obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Returns a fixed label without LimitType or Limit, so two different limitations print
            /// the same text.
            /// </summary>
            public override string ToString()
            {
                return
                    "IDownloadRecordsLimitation";
            }
        }

        /// <summary>
        /// Immutable pair of the limitation; it holds no nested objects, so conversion is a plain
        /// copy of two values.
        /// </summary>
        private sealed class DownloadRecordsLimitationSnapshotImpl : BaseDownloadObjectSnapshot, IDownloadRecordsLimitationSnapshot
        {
            public DownloadRecordsLimitationSnapshotImpl(IDownloadRecordsLimitation obj) : base(obj)
            {
                LimitType = obj.LimitType;
                Limit = obj.Limit;
            }

            #region IDownloadRecordsLimitation implementation

            public EDownloadRecordLimitType LimitType { get; }
            public int Limit { get; }
            #endregion

            #region IContraVarianceConvertibleImmutable<IDownloadRecordsLimitation>

            /// <summary>
            /// Builds a new mutable limitation carrying this snapshot's LimitType and Limit.
            /// </summary>
            public IDownloadRecordsLimitation ToMutableObject()
            {
                return new DownloadRecordsLimitationImpl(this);
            }

            public void ToMutableObject(out IDownloadRecordsLimitation mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IDownloadRecordsLimitationSnapshot);
            }

            public bool Equals(IDownloadRecordsLimitationSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Fixed label, like the mutable class.
            /// </summary>
            public override string ToString()
            {
                return
                    "IDownloadRecordsLimitationSnapshot";
            }
        }

        /// <summary>
        /// Mutable pair of a value string and its description text; both are null on a newly
        /// created object.
        /// </summary>
        private sealed class PredefinedInputFilterValueDescriptionImpl : BaseDownloadObject, IPredefinedInputFilterValueDescription
        {
            public PredefinedInputFilterValueDescriptionImpl(Guid objectId) : base(objectId)
            {

            }

            public PredefinedInputFilterValueDescriptionImpl() : this(Guid.NewGuid())
            {

            }

            /// <summary>
            /// Copies Value and Description from a snapshot.
            /// </summary>
            internal PredefinedInputFilterValueDescriptionImpl(IPredefinedInputFilterValueDescriptionSnapshot snapshot) : base(snapshot)
            {
                Value = snapshot.Value;
                Description = snapshot.Description;
            }

            #region IValidatableObject implementation

            /// <summary>
            /// Rules live in PredefinedInputFilterValueDescriptionValidator; ToImmutable runs it
            /// before building a snapshot.
            /// </summary>
            public override void Validate()
            {
                PredefinedInputFilterValueDescriptionValidator.Validate(this);
            }
            #endregion

            #region IPredefinedInputFilterValueDescription implementation
            public string Value { get; set; }
            public string Description { get; set; }
            #endregion

            #region IConvertibleMutable<IPredefinedInputFilterValueDescriptionSnapshot> implementation

            /// <summary>
            /// Validates, then copies Value and Description into a new snapshot.
            /// </summary>
            public IPredefinedInputFilterValueDescriptionSnapshot ToImmutable()
            {
                Validate();
                return new PredefinedInputFilterValueDescriptionSnapshotImpl(this);
            }

            public void ToImmutable(out IPredefinedInputFilterValueDescriptionSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterValueDescription);
            }

            public bool Equals(IPredefinedInputFilterValueDescription obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Prints the id, the value and the description in full, unlike the result types, which
            /// print only a count of their entries.
            /// </summary>
            public override string ToString()
            {
                return
                    "IPredefinedInputFilterValueDescription[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"Value={Value}," +
                        $"Description={Description}" +
                    "]";
            }
        }

        /// <summary>
        /// Immutable value and description pair, created only by ToImmutable of the mutable class
        /// after validation.
        /// </summary>
        private sealed class PredefinedInputFilterValueDescriptionSnapshotImpl : BaseDownloadObjectSnapshot, IPredefinedInputFilterValueDescriptionSnapshot
        {
            internal PredefinedInputFilterValueDescriptionSnapshotImpl(IPredefinedInputFilterValueDescription obj) : base(obj)
            {
                Value = obj.Value;
                Description = obj.Description;
            }

            #region IPredefinedInputFilterValueDescription implementation

            public string Value { get; }
            public string Description { get; }

            #endregion

            #region IContraVarianceConvertibleImmutable<IPredefinedInputFilterValueDescription>

            /// <summary>
            /// Returns a new mutable pair with the same Value and Description.
            /// </summary>
            public IPredefinedInputFilterValueDescription ToMutableObject()
            {
                return new PredefinedInputFilterValueDescriptionImpl(this);
            }

            public void ToMutableObject(out IPredefinedInputFilterValueDescription mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterValueDescriptionSnapshot);
            }

            public bool Equals(IPredefinedInputFilterValueDescriptionSnapshot obj)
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
                    "IPredefinedInputFilterValueDescriptionSnapshot[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"Value={Value}," +
                        $"Description={Description}" +
                    "]";
            }
        }

        /// <summary>
        /// Mutable result that groups value and description pairs under a TemplateId and a
        /// DataType.
        /// </summary>
        private sealed class PredefinedInputFilterValuesDescriptionResultImpl : BaseDownloadObject, IPredefinedInputFilterValuesDescriptionResult
        {
            /// <summary>
            /// Backs FilterValues; entries enter through the Add overloads or through the snapshot
            /// constructor.
            /// </summary>
            private readonly PredefinedInputFilterValueDescriptionCollection _valueDescriptionCollection = new PredefinedInputFilterValueDescriptionCollection();

            public PredefinedInputFilterValuesDescriptionResultImpl(Guid objectId) : base(objectId)
            {

            }

            public PredefinedInputFilterValuesDescriptionResultImpl() : this(Guid.NewGuid())
            {

            }

            /// <summary>
            /// Turns the snapshot's entries back into mutable objects with AsMutableList before
            /// adding them to the owned collection.
            /// </summary>
            internal PredefinedInputFilterValuesDescriptionResultImpl(IPredefinedInputFilterValuesDescriptionResultSnapshot snapshot) : base(snapshot)
            {
                TemplateId = snapshot.TemplateId;
                DataType = snapshot.DataType;
                _valueDescriptionCollection.Add(snapshot.FilterValues.AsMutableList());
            }

            #region IPredefinedInputFilterValuesDescriptionResult Implementation

            public string TemplateId { get; set; }
            public EFieldDataType DataType { get; set; }
            public ReadOnlyCollection<IPredefinedInputFilterValueDescription> FilterValues => _valueDescriptionCollection.Values;
            #endregion

            #region Base implementation

            /// <summary>
            /// Checks this result first, then asks each entry in order, returning the first match
            /// or null.
            /// </summary>
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId)) return this;

                foreach (var filterValue in FilterValues)
                {
                    var o = filterValue.GetObjectByObjectId(objectId);
                    if (o != null) return o;
                }

                return null;
            }

            #endregion

            public void Add(IPredefinedInputFilterValueDescription filterValue)
            {
                _valueDescriptionCollection.Add(filterValue);
            }

            /// <summary>
            /// Hands the whole list to the owned collection in one call.
            /// </summary>
            public void Add(IList<IPredefinedInputFilterValueDescription> filterValues)
            {
                _valueDescriptionCollection.Add(filterValues);
            }


            #region IValidatableObject implementation

            /// <summary>
            /// Rules live in PredefinedInputFilterValuesDescriptionResultValidator.
            /// </summary>
            public override void Validate()
            {
                PredefinedInputFilterValuesDescriptionResultValidator.Validate(this);
            }
            #endregion

            #region IConvertibleMutable<IPredefinedInputFilterValuesDescriptionResultSnapshot> implementation

            /// <summary>
            /// Validates the result, then the snapshot constructor converts each entry through
            /// AsImmutableList.
            /// </summary>
            public IPredefinedInputFilterValuesDescriptionResultSnapshot ToImmutable()
            {
                Validate();
                return new PredefinedInputFilterValuesDescriptionResultSnapshotImpl(this);
            }

            public void ToImmutable(out IPredefinedInputFilterValuesDescriptionResultSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterValuesDescriptionResult);
            }

            public bool Equals(IPredefinedInputFilterValuesDescriptionResult obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Prints the number of entries, not the entries themselves; a result with two entries
            /// shows FilterValues=2.
            /// </summary>
            public override string ToString()
            {
                return
                    "IPredefinedInputFilterValuesDescriptionResult[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"TemplateId={TemplateId}," +
                        $"{nameof(DataType)}={DataType}," +
                        $"{nameof(FilterValues)}={FilterValues.Count}," +
                    "]";
            }
        }

        /// <summary>
        /// Immutable result whose entries are description snapshots held in a new
        /// ReadOnlyCollection.
        /// </summary>
        private sealed class PredefinedInputFilterValuesDescriptionResultSnapshotImpl : BaseDownloadObjectSnapshot, IPredefinedInputFilterValuesDescriptionResultSnapshot
        {
            internal PredefinedInputFilterValuesDescriptionResultSnapshotImpl(IPredefinedInputFilterValuesDescriptionResult obj) : base(obj)
            {
                TemplateId = obj.TemplateId;
                DataType = obj.DataType;
                FilterValues = new ReadOnlyCollection<IPredefinedInputFilterValueDescriptionSnapshot>(obj.FilterValues.AsImmutableList());
            }

            #region IPredefinedInputFilterValuesDescriptionResult implementation

            public string TemplateId { get; }
            public EFieldDataType DataType { get; }
            public ReadOnlyCollection<IPredefinedInputFilterValueDescriptionSnapshot> FilterValues { get; }

            #endregion

            #region Base implementation

            /// <summary>
            /// Same search order as the mutable result: itself, then each entry in order.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId)) return this;

                foreach (var filterValue in FilterValues)
                {
                    var o = filterValue.GetObjectByObjectId(objectId);
                    if (o != null) return o;
                }

                return null;
            }

            #endregion

            #region IContraVarianceConvertibleImmutable<IPredefinedInputFilterValuesDescriptionResult>

            /// <summary>
            /// Returns a new mutable result, with each entry rebuilt as a mutable object by the
            /// constructor.
            /// </summary>
            public IPredefinedInputFilterValuesDescriptionResult ToMutableObject()
            {
                return new PredefinedInputFilterValuesDescriptionResultImpl(this);
            }

            public void ToMutableObject(out IPredefinedInputFilterValuesDescriptionResult mutableObject)
            {
                mutableObject = ToMutableObject();
            }

             #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterValuesDescriptionResultSnapshot);
            }

            public bool Equals(IPredefinedInputFilterValuesDescriptionResultSnapshot obj)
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
                    "IPredefinedInputFilterValuesDescriptionResultSnapshot[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"TemplateId={TemplateId}," +
                        $"{nameof(DataType)}={DataType}," +
                        $"{nameof(FilterValues)}={FilterValues.Count}," +
                    "]";
            }
        }

        /// <summary>
        /// Mutable result whose filter values are plain strings; it does not override
        /// GetObjectByObjectId, since its strings carry no ObjectId.
        /// </summary>
        private sealed class PredefinedInputFilterValuesResultImpl : BaseDownloadObject, IPredefinedInputFilterValuesResult
        {
            /// <summary>
            /// Backs FilterValues; strings enter through the Add overloads or through the snapshot
            /// constructor.
            /// </summary>
            private readonly PredefinedInputFilterValueCollection _filterValuesCollection = new PredefinedInputFilterValueCollection();

            public PredefinedInputFilterValuesResultImpl(Guid objectId) : base(objectId)
            {

            }

            public PredefinedInputFilterValuesResultImpl() : this(Guid.NewGuid())
            {

            }

            /// <summary>
            /// Strings need no mutable form, so the snapshot's list is handed to the collection
            /// without a conversion step.
            /// </summary>
            internal PredefinedInputFilterValuesResultImpl(IPredefinedInputFilterValuesResultSnapshot snapshot) : base(snapshot)
            {
                TemplateId = snapshot.TemplateId;
                DataType = snapshot.DataType;
                _filterValuesCollection.Add(snapshot.FilterValues);
            }

            #region IPredefinedInputFilterValuesResult Implementation

            public string TemplateId { get; set; }
            public EFieldDataType DataType { get; set; }
            public ReadOnlyCollection<string> FilterValues => _filterValuesCollection.Values;
            #endregion

            /// <summary>
            /// Adds one string to the owned collection.
            /// </summary>
            public void Add(string filterValue)
            {
                _filterValuesCollection.Add(filterValue);
            }

            /// <summary>
            /// Adds a list of strings in one call.
            /// </summary>
            public void Add(IList<string> filterValues)
            {
                _filterValuesCollection.Add(filterValues);
            }


            #region IValidatableObject implementation

            /// <summary>
            /// Rules live in PredefinedInputFilterValuesResultValidator.
            /// </summary>
            public override void Validate()
            {
                PredefinedInputFilterValuesResultValidator.Validate(this);
            }
            #endregion

            #region IConvertibleMutable<IPredefinedInputFilterValuesResultSnapshot> implementation

            /// <summary>
            /// Validates, then builds a snapshot whose FilterValues wraps this object's
            /// FilterValues in a new ReadOnlyCollection.
            /// </summary>
            public IPredefinedInputFilterValuesResultSnapshot ToImmutable()
            {
                Validate();
                return new PredefinedInputFilterValuesResultSnapshotImpl(this);
            }

            public void ToImmutable(out IPredefinedInputFilterValuesResultSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterValuesResult);
            }

            public bool Equals(IPredefinedInputFilterValuesResult obj)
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
                    "IPredefinedInputFilterValuesResult[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"TemplateId={TemplateId}," +
                        $"{nameof(DataType)}={DataType}," +
                        $"{nameof(FilterValues)}={FilterValues.Count}" +
                    "]";
            }
        }

        /// <summary>
        /// Immutable string-value result with TemplateId, DataType and a read-only list of strings.
        /// </summary>
        private sealed class PredefinedInputFilterValuesResultSnapshotImpl : BaseDownloadObjectSnapshot, IPredefinedInputFilterValuesResultSnapshot
        {
            internal PredefinedInputFilterValuesResultSnapshotImpl(IPredefinedInputFilterValuesResult obj) : base(obj)
            {
                TemplateId = obj.TemplateId;
                DataType = obj.DataType;
                // The ReadOnlyCollection constructor wraps the list it receives rather than
                // copying its items.
                FilterValues = new ReadOnlyCollection<string>(obj.FilterValues);
            }

            #region IPredefinedInputFilterValuesResult implementation

            public string TemplateId { get; }
            public EFieldDataType DataType { get; }
            public ReadOnlyCollection<string> FilterValues { get; }

            #endregion

            #region IContraVarianceConvertibleImmutable<IPredefinedInputFilterValuesResult>

            /// <summary>
            /// Rebuilds a mutable result with this snapshot's TemplateId, DataType and strings.
            /// </summary>
            public IPredefinedInputFilterValuesResult ToMutableObject()
            {
                return new PredefinedInputFilterValuesResultImpl(this);
            }

            public void ToMutableObject(out IPredefinedInputFilterValuesResult mutableObject)
            {
                mutableObject = ToMutableObject();
            }

             #endregion

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterValuesResultSnapshot);
            }

            public bool Equals(IPredefinedInputFilterValuesResultSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Prints the number of strings rather than their values.
            /// </summary>
            public override string ToString()
            {
                return
                    "IPredefinedInputFilterValuesResultSnapshot[" +
                        $"{nameof(ObjectId)}={ObjectId}," +
                        $"TemplateId={TemplateId}," +
                        $"{nameof(DataType)}={DataType}," +
                        $"{nameof(FilterValues)}={FilterValues.Count}" +
                    "]";
            }
        }

        #endregion
        /// <summary>
        /// Returns a definition with a fresh Guid, Slots set to 2 and a NoLimit record limitation
        /// already attached.
        /// </summary>
        public static IDownloadDefinition DownloadDefinition()
        {
            return new DownloadDefinitionImpl();
        }

        /// <summary>
        /// Returns a definition with the caller's id and Slots set to 2; RecordsLimitation stays
        /// null until the caller assigns one.
        /// </summary>
        public static IDownloadDefinition DownloadDefinition(Guid objectId)
        {
            return new DownloadDefinitionImpl(objectId);
        }

        /// <summary>
        /// Returns a limitation with a fresh Guid, LimitType NoLimit and Limit 0.
        /// </summary>
        public static IDownloadRecordsLimitation DownloadRecordsLimitation()
        {
            return new DownloadRecordsLimitationImpl();
        }

        /// <summary>
        /// Same defaults as above, under the caller's id.
        /// </summary>
        public static IDownloadRecordsLimitation DownloadRecordsLimitation(Guid objectId)
        {
            return new DownloadRecordsLimitationImpl(objectId);
        }

        /// <summary>
        /// Returns an empty string-value result with a fresh Guid; TemplateId is null until set.
        /// </summary>
        public static IPredefinedInputFilterValuesResult PredefinedInputFilterValuesResult()
        {
            return new PredefinedInputFilterValuesResultImpl();
        }

        public static IPredefinedInputFilterValuesResult PredefinedInputFilterValuesResult(Guid objectId)
        {
            return new PredefinedInputFilterValuesResultImpl(objectId);
        }

        /// <summary>
        /// Returns a pair with a fresh Guid whose Value and Description are both null.
        /// </summary>
        public static IPredefinedInputFilterValueDescription PredefinedInputFilterValueDescription()
        {
            return new PredefinedInputFilterValueDescriptionImpl();
        }

        public static IPredefinedInputFilterValueDescription PredefinedInputFilterValueDescription(Guid objectId)
        {
            return new PredefinedInputFilterValueDescriptionImpl(objectId);
        }

        /// <summary>
        /// Returns an empty description result with a fresh Guid.
        /// </summary>
        public static IPredefinedInputFilterValuesDescriptionResult PredefinedInputFilterValuesDescriptionResult()
        {
            return new PredefinedInputFilterValuesDescriptionResultImpl();
        }

        /// <summary>
        /// Same empty description result, under the caller's id.
        /// </summary>
        public static IPredefinedInputFilterValuesDescriptionResult PredefinedInputFilterValuesDescriptionResult(Guid objectId)
        {
            return new PredefinedInputFilterValuesDescriptionResultImpl(objectId);
        }

    }
}
