/*
 * Private nested implementations for predefined input filters, their templates and template
 * download information, each in a mutable form with settable properties, an immutable snapshot
 * form, or both. A mutable object turns into a snapshot through ToImmutable, which runs Validate
 * and then copies every property into a new snapshot. A snapshot turns back through
 * ToMutableObject, which builds a new mutable object with the same ObjectId and values. Equals and
 * GetHashCode use only ObjectId, while IsContentEqualWith compares every copied value. Accept
 * hands each object to a visitor, and GetObjectByObjectId looks for an ObjectId in the object
 * first and then in its child tables.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using prilaTor;
using fentaVel.Common.Extensions;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Base;
using fentaVel.Common.Models.Packagemanagement.Collections;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.Packagemanagement
{
    /// <summary>
    ///     Main factory to group the package objects.
    /// </summary>
    public static partial class PackageManagementFactory
    {
        #region PredefinedInputFilter

        #region PredefinedInputFilterSnapshotImpl

        /// <summary>
        /// Read-only copy of a predefined input filter; the base class supplies the shared filter
        /// members (ObjectId, Name, DataType, Scope, IsRequired) that the comparison and ToString
        /// below read.
        /// </summary>
        private sealed class PredefinedInputFilterSnapshotImpl :
            BasePackageManagementFilterSnapshot, IPredefinedInputFilterSnapshot
        {
            /// <summary>
            /// The base constructor copies the shared filter members first; only the two
            /// predefined-specific values are copied here, so both parts together hold the whole
            /// filter state.
            /// </summary>
            internal PredefinedInputFilterSnapshotImpl(IPredefinedInputFilter predefinedInputFilter)
                : base(predefinedInputFilter)
            {
                FilterClause = predefinedInputFilter.FilterClause;
                InputDataTemplateId = predefinedInputFilter.InputDataTemplateId;
            }

            public EFilterClause FilterClause { get; }
            public string InputDataTemplateId { get; }

            /// <summary>
            /// Fixed value rather than a stored one, so every instance of this class reports
            /// Predefined no matter what it was built from.
            /// </summary>
            public override EFilterType FilterType => EFilterType.Predefined;

            /// <summary>
            ///     This method calls the visit method of the visitor interface.
            /// </summary>
            /// <param name="visitor">
            ///     Is the visitor.
            /// </param>
            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                // Because this has the concrete snapshot type here, the compiler picks the Visit
                // overload for this kind of snapshot, so the visitor gets the specific type
                // without a cast.
                visitor.Visit(this);
            }

            /// <summary>
            /// Each call builds a new mutable filter from this snapshot, so edits to the result
            /// never change the snapshot or earlier results.
            /// </summary>
            public IPredefinedInputFilter ToMutableObject()
            {
                return new PredefinedInputFilterImpl(this);
            }

            /// <summary>
            /// The out overloads let callers that only hold a base-typed variable get the mutable
            /// form; all of them go through the typed ToMutableObject above.
            /// </summary>
            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public override void ToMutableObject(out IFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IPredefinedInputFilter mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// The as-cast gives null for null input or for any other snapshot type, and the
            /// &amp;&amp; then stops before the property check, so this returns false rather than
            /// throwing.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                var predefinedInputFilterSnapshot = obj as IPredefinedInputFilterSnapshot;
                return predefinedInputFilterSnapshot != null &&
                       ArePropertiesContentEqualWith(predefinedInputFilterSnapshot);
            }

            private bool ArePropertiesContentEqualWith(IPredefinedInputFilterSnapshot other)
            {
                // Only reached when called from somewhere other than IsContentEqualWith, which
                // already screens out null.
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // String Equals on InputDataTemplateId is an ordinal, case-sensitive comparison,
                // and it is called on this snapshot's value, so that value must be non-null; a
                // null on the other side just compares unequal.
                return ObjectId.Equals(other.ObjectId) &&
                       Name.Equals(other.Name) &&
                       DataType.Equals(other.DataType) &&
                       Scope.Equals(other.Scope) &&
                       IsRequired == other.IsRequired &&
                       FilterClause.Equals(other.FilterClause) &&
                       InputDataTemplateId.Equals(other.InputDataTemplateId);
            }

            /// <summary>
            /// Identity equality: two snapshots with the same ObjectId are equal even when their
            /// other values differ; IsContentEqualWith is the value-by-value comparison.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterSnapshot);
            }

            public bool Equals(IPredefinedInputFilterSnapshot obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            /// <summary>
            /// The hash uses ObjectId, the same key as Equals, so equal snapshots always share a
            /// hash code in sets and dictionaries.
            /// </summary>
            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IPredefinedInputFilterSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(FilterType)}={FilterType}," +
                       $"Name={Name}," +
                       $"{nameof(DataType)}={DataType}," +
                       $"{nameof(Scope)}={Scope}," +
                       $"{nameof(IsRequired)}={IsRequired}," +
                       $"{nameof(FilterClause)}={FilterClause}," +
                       $"{nameof(InputDataTemplateId)}={InputDataTemplateId}," +
                       $"]";
            }
        }

        #endregion

        #region PredefinedInputFilterTemplateImpl

        /// <summary>
        /// Mutable template for predefined input filters; its ObjectId is fixed at construction
        /// while TemplateId, Name, Description and DataType stay settable.
        /// </summary>
        private sealed class PredefinedInputFilterTemplateImpl :
            BasePackageManagementObject, IPredefinedInputFilterTemplate
        {
            /// <summary>
            /// Takes a known ObjectId, so an object can be rebuilt with an existing identity.
            /// </summary>
            public PredefinedInputFilterTemplateImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Gives each new template a fresh Guid, so two templates made this way are never
            /// Equal.
            /// </summary>
            public PredefinedInputFilterTemplateImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// The base constructor takes the ObjectId from the snapshot, so a round trip through
            /// ToImmutable and ToMutableObject keeps both the identity and the values.
            /// </summary>
            internal PredefinedInputFilterTemplateImpl(
                IPredefinedInputFilterTemplateSnapshot predefinedInputFilterTemplateSnapshot)
                : base(predefinedInputFilterTemplateSnapshot)
            {
                TemplateId = predefinedInputFilterTemplateSnapshot.TemplateId;
                Name = predefinedInputFilterTemplateSnapshot.Name;
                Description = predefinedInputFilterTemplateSnapshot.Description;
                DataType = predefinedInputFilterTemplateSnapshot.DataType;
            }

            public string TemplateId { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public EFieldDataType DataType { get; set; }

            /// <summary>
            ///     This method calls the visit method of the visitor interface.
            /// </summary>
            /// <param name="visitor">
            ///     Is the visitor.
            /// </param>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <inheritdoc />
            public override void Validate()
            {
            }

            /// <summary>
            /// Validate runs before each snapshot is made, so a check added to it blocks snapshot
            /// creation for a bad state; at present it accepts every state, including unset strings
            /// left null by the parameterless constructor.
            /// </summary>
            public IPredefinedInputFilterTemplateSnapshot ToImmutable()
            {
                Validate();
                // The snapshot copies the current values, so later changes to this template do not
                // reach snapshots already handed out.
                return new PredefinedInputFilterTemplateSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IPredefinedInputFilterTemplateSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Equality and hash rest on ObjectId only, so changing a settable property does not
            /// move the object inside a hashed collection.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterTemplate);
            }

            public bool Equals(IPredefinedInputFilterTemplate obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IPredefinedInputFilterTemplate)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TemplateId)}={TemplateId}," +
                       $"Name={Name}," +
                       $"Description={Description}," +
                       $"{nameof(DataType)}={DataType}" +
                       $"]";
            }
        }

        #endregion

        #region PredefinedInputFilterTemplateSnapshotImpl

        /// <summary>
        /// Immutable copy of a template whose values are read once in the constructor and never
        /// change afterwards.
        /// </summary>
        private sealed class PredefinedInputFilterTemplateSnapshotImpl :
            BasePackageManagementObjectSnapshot, IPredefinedInputFilterTemplateSnapshot
        {
            internal PredefinedInputFilterTemplateSnapshotImpl(
                IPredefinedInputFilterTemplate predefinedInputFilterTemplate)
                : base(predefinedInputFilterTemplate)
            {
                // Copies the values only at construction, so the snapshot stays as it was even if
                // the source template is edited later.
                TemplateId = predefinedInputFilterTemplate.TemplateId;
                Name = predefinedInputFilterTemplate.Name;
                Description = predefinedInputFilterTemplate.Description;
                DataType = predefinedInputFilterTemplate.DataType;
            }

            public string TemplateId { get; }
            public string Name { get; }
            public string Description { get; }
            public EFieldDataType DataType { get; }

            /// <summary>
            ///     This method calls the visit method of the visitor interface.
            /// </summary>
            /// <param name="visitor">
            ///     Is the visitor.
            /// </param>
            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            public IPredefinedInputFilterTemplate ToMutableObject()
            {
                // Each call gives a new mutable template with this snapshot's ObjectId and values.
                return new PredefinedInputFilterTemplateImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IPredefinedInputFilterTemplate mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Gives false for null or a non-template snapshot through the as-cast, before any
            /// property is compared.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                var predefinedInputFilterTemplateSnapshot = obj as IPredefinedInputFilterTemplateSnapshot;
                return predefinedInputFilterTemplateSnapshot != null &&
                       ArePropertiesContentEqualWith(predefinedInputFilterTemplateSnapshot);
            }

            private bool ArePropertiesContentEqualWith(IPredefinedInputFilterTemplateSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // TemplateId, Name and Description are used as the receiver of Equals, so this
                // snapshot's values must be non-null; for example, a snapshot of a template whose
                // Description was never set would throw here instead of returning false.
                return ObjectId.Equals(other.ObjectId) &&
                       TemplateId.Equals(other.TemplateId) &&
                       Name.Equals(other.Name) &&
                       Description.Equals(other.Description) &&
                       DataType.Equals(other.DataType);
            }

            /// <summary>
            /// Identity comparison by ObjectId only; use IsContentEqualWith to compare values.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterTemplateSnapshot);
            }

            public bool Equals(IPredefinedInputFilterTemplateSnapshot obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IPredefinedInputFilterTemplateSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TemplateId)}={TemplateId}," +
                       $"Name={Name}," +
                       $"Description={Description}," +
                       $"{nameof(DataType)}={DataType}" +
                       $"]";
            }
        }

        #endregion

        #region PredefinedInputFilterTemplateDownloadInformationImpl

        /// <summary>
        /// Mutable download information for a template: a TemplateId, the two SQL texts and a list
        /// of tables held in a private collection.
        /// </summary>
        private sealed class PredefinedInputFilterTemplateDownloadInformationImpl :
            BasePackageManagementObject, IPredefinedInputFilterTemplateDownloadInformation
        {
            /// <summary>
            /// Created once for each instance and never replaced; outside code can only read it
            /// through Tables and fill it through the Add methods.
            /// </summary>
            private PredefinedInputFilterTemplateDownloadInformationTableCollection TableCollection { get; } =
                new PredefinedInputFilterTemplateDownloadInformationTableCollection();

            public PredefinedInputFilterTemplateDownloadInformationImpl(Guid objectId) : base(objectId)
            {
            }

            public PredefinedInputFilterTemplateDownloadInformationImpl()
                : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Tables from the snapshot go through AsMutableList so that the mutable object holds
            /// mutable table types before they are added to the collection.
            /// </summary>
            internal PredefinedInputFilterTemplateDownloadInformationImpl(
                IPredefinedInputFilterTemplateDownloadInformationSnapshot obj)
                : base(obj)
            {
                TemplateId = obj.TemplateId;
                CreateSql = obj.CreateSql;
                SelectSql = obj.SelectSql;
                // Runs after the base constructor has set the ObjectId, so the tables belong to an
                // object that already has its identity.
                TableCollection.Add(obj.Tables.AsMutableList());
            }

            public string TemplateId { get; set; }
            public string CreateSql { get; set; }
            public string SelectSql { get; set; }

            /// <summary>
            /// Exposes the collection's read-only values, so callers cannot add or remove tables
            /// through this property.
            /// </summary>
            public ReadOnlyCollection<IPredefinedInputFilterTemplateDownloadInformationTable> Tables =>
                TableCollection.Values;

            /// <inheritdoc />
            public override IObject GetObjectByObjectId(Guid objectId)
            {
                // Depth-first lookup: this object is checked first, then each table in order, and
                // the first non-null hit wins. For example, for the id of an item inside the
                // second table, the first table returns null and the second returns that item.
                // Null means the id was not found anywhere below this object.
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                foreach (var table in Tables)
                {
                    IObject obj;
                    if ((obj = table.GetObjectByObjectId(objectId)) != null)
                    {
                        return obj;
                    }
                }

                return null;
            }

            /// <summary>
            ///     This method calls the visit method of the visitor interface.
            /// </summary>
            /// <param name="visitor">
            ///     Is the visitor.
            /// </param>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Hands the table to the collection; how it treats duplicate or null tables is up to
            /// that collection.
            /// </summary>
            public void Add(IPredefinedInputFilterTemplateDownloadInformationTable table)
            {
                TableCollection.Add(table);
            }

            /// <summary>
            /// Bulk form of Add, used by the snapshot constructor above to load all tables in one
            /// call.
            /// </summary>
            public void Add(IList<IPredefinedInputFilterTemplateDownloadInformationTable> tables)
            {
                TableCollection.Add(tables);
            }

            /// <inheritdoc />
            public override void Validate()
            {
            }

            /// <summary>
            /// Validate runs before copying, as in the template class; it accepts every state at
            /// present.
            /// </summary>
            public IPredefinedInputFilterTemplateDownloadInformationSnapshot ToImmutable()
            {
                Validate();
                // The snapshot constructor turns the tables into table snapshots, so the result
                // does not share table objects of the mutable type.
                return new PredefinedInputFilterTemplateDownloadInformationSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IPredefinedInputFilterTemplateDownloadInformationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterTemplateDownloadInformation);
            }

            public bool Equals(IPredefinedInputFilterTemplateDownloadInformation obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            /// <summary>
            /// Prints only the number of tables rather than their contents, which keeps the text
            /// short.
            /// </summary>
            public override string ToString()
            {
                return $"{nameof(IPredefinedInputFilterTemplateDownloadInformation)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TemplateId)}={TemplateId}," +
                       $"{nameof(CreateSql)}={CreateSql}," +
                       $"{nameof(SelectSql)}={SelectSql}," +
                       $"{nameof(Tables)}={Tables.Count}" +
                       $"]";
            }
        }

        #endregion

        #region PredefinedInputFilterTemplateDownloadInformationSnapshotImpl

        /// <summary>
        /// Immutable download information whose scalar values and table snapshots are fixed when it
        /// is constructed.
        /// </summary>
        private sealed class PredefinedInputFilterTemplateDownloadInformationSnapshotImpl :
            BasePackageManagementObjectSnapshot, IPredefinedInputFilterTemplateDownloadInformationSnapshot
        {
            internal PredefinedInputFilterTemplateDownloadInformationSnapshotImpl(
                IPredefinedInputFilterTemplateDownloadInformation obj)
                : base(obj)
            {
                TemplateId = obj.TemplateId;
                CreateSql = obj.CreateSql;
                SelectSql = obj.SelectSql;
                // The tables are turned into snapshots and wrapped in a read-only collection, so
                // the list cannot be changed through this property.
                Tables = obj.Tables.AsImmutableList().AsReadOnly();
            }

            public string TemplateId { get; }
            public string CreateSql { get; }
            public string SelectSql { get; }

            public ReadOnlyCollection<IPredefinedInputFilterTemplateDownloadInformationTableSnapshot> Tables { get; }

            /// <inheritdoc />
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                // Same depth-first search as the mutable class, but over table snapshots, so every
                // result is an immutable object.
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }

                foreach (var table in Tables)
                {
                    IImmutableObject obj;
                    if ((obj = table.GetObjectByObjectId(objectId)) != null)
                    {
                        return obj;
                    }
                }

                return null;
            }

            /// <summary>
            ///     This method calls the visit method of the visitor interface.
            /// </summary>
            /// <param name="visitor">
            ///     Is the visitor.
            /// </param>
            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            public IPredefinedInputFilterTemplateDownloadInformation ToMutableObject()
            {
                // Builds new mutable download information, with mutable tables, from this
                // snapshot.
                return new PredefinedInputFilterTemplateDownloadInformationImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IPredefinedInputFilterTemplateDownloadInformation mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// Values are compared first and tables second; the &amp;&amp; stops at the first
            /// mismatch, so the table walk is skipped when a scalar value already differs.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                var predefinedInputFilterTemplateDownloadInformationSnapshot =
                    obj as IPredefinedInputFilterTemplateDownloadInformationSnapshot;
                return predefinedInputFilterTemplateDownloadInformationSnapshot != null &&
                       ArePropertiesContentEqualWith(predefinedInputFilterTemplateDownloadInformationSnapshot) &&
                       AreTablesContentEqualWith(predefinedInputFilterTemplateDownloadInformationSnapshot);
            }

            private bool ArePropertiesContentEqualWith(
                IPredefinedInputFilterTemplateDownloadInformationSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // CreateSql and SelectSql are used as the receiver of Equals, so both must be
                // non-null on this snapshot; values on the other side may be null and then compare
                // unequal.
                return ObjectId.Equals(other.ObjectId) &&
                       TemplateId.Equals(other.TemplateId) &&
                       CreateSql.Equals(other.CreateSql) &&
                       SelectSql.Equals(other.SelectSql);
            }

            private bool AreTablesContentEqualWith(
                IPredefinedInputFilterTemplateDownloadInformationSnapshot other)
            {
                if (other == null)
                {
                    throw new ArgumentException(nameof(other));
                }

                // Tables are matched by ObjectId, not by position, and only this snapshot's tables
                // are walked. For example, if this holds table A and the other holds A and B with
                // equal content, the result is true, but the same call made from the other side
                // returns false because B has no match.
                foreach (var table in Tables)
                {
                    // Linear search for each table, so the cost grows with the product of both
                    // table counts; if the other side has two tables with the same ObjectId, only
                    // the first is used.
                    var tableSnapshot = other.Tables.FirstOrDefault(x => x.ObjectId.Equals(table.ObjectId));
                    // A table with no match, or one whose content differs, fails the whole
                    // comparison at once.
                    if (tableSnapshot == null || !table.IsContentEqualWith(tableSnapshot))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Identity comparison by ObjectId only; the tables play no part in Equals or
            /// GetHashCode.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IPredefinedInputFilterTemplateDownloadInformationSnapshot);
            }

            public bool Equals(IPredefinedInputFilterTemplateDownloadInformationSnapshot obj)
            {
                if (obj != null)
                {
                    return ObjectId.Equals(obj.ObjectId);
                }

                return false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return $"{nameof(IPredefinedInputFilterTemplateDownloadInformationSnapshot)}[" +
                       $"{nameof(ObjectId)}={ObjectId}," +
                       $"{nameof(TemplateId)}={TemplateId}," +
                       $"{nameof(CreateSql)}={CreateSql}," +
                       $"{nameof(SelectSql)}={SelectSql}," +
                       $"{nameof(Tables)}={Tables.Count}" +
                       $"]";
            }
        }

        #endregion

        #region PredefinedInputFilterTemplateDownloadInformationTableImpl

        private sealed partial class PredefinedInputFilterTemplateDownloadInformationTableImpl :
            BasePackageManagementObject, IPredefinedInputFilterTemplateDownloadInformationTable
        {
            private string _name;

            /// <summary>
            /// Each table instance gets its own field collection when it is created, and the
            /// property never points to another collection.
            /// </summary>
            private FieldCollection FieldCollection { get; } = new FieldCollection();

            /// <summary>
            /// Takes a known ObjectId so a table can be rebuilt with an existing identity.
            /// </summary>
            public PredefinedInputFilterTemplateDownloadInformationTableImpl(Guid objectId) : base(objectId)
            {
            }

            /// <summary>
            /// Gives each new table a fresh Guid, so separately made tables never share an
            /// ObjectId, which the ObjectId-based table matching relies on.
            /// </summary>
            public PredefinedInputFilterTemplateDownloadInformationTableImpl()
                : this(Guid.NewGuid())
            {
            }
        }

        #endregion

        #endregion
    }
}
