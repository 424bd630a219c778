/*
 * Nested in the static factory are private pairs of mutable and snapshot types: a field
 * association that pairs a Guid reference with a field name, and the identity and substring
 * dependency transformations. A mutable object runs Validate and then copies its current values
 * into a new snapshot in ToImmutable. A snapshot's ToMutableObject copies those values back into a
 * new mutable object through an internal constructor that also passes the snapshot to the base
 * class. Equals and GetHashCode look only at ObjectId, while a snapshot's IsContentEqualWith
 * compares its stored values. Each Accept hands the object to the visitor's Visit overload for its
 * own type.
 */
using System;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Base;
using fentaVel.Common.Models.Packagemanagement.Interfaces.DependencyTransformation;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Validators;

namespace fentaVel.Common.Models.Packagemanagement
{
    public static partial class PackageManagementFactory
    {
        #region IPackageManagementFactory
        private partial class ExpressionFilterImpl : Base.BasePackageManagementObject, IExpressionFilter
        {
            /// <summary>
            /// Initializes a new instance of <see cref="ExpressionFilterImpl"/> class.
            /// </summary>
            public ExpressionFilterImpl() : base(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Initializes a new instance of <see cref="ExpressionFilterImpl"/> class.
            /// </summary>
            /// <param name="objectId">The database object key(id).</param>
            public ExpressionFilterImpl(Guid objectId) : base(objectId)
            {
            }
        }

        /// <summary>
        /// Mutable association between a Guid held in DependencyFieldReference and a field name
        /// that is always stored in upper case, or null.
        /// </summary>
        private sealed class DependencyFieldAssociationImpl : Base.BasePackageManagementObject,
            IDependencyFieldAssociation
        {
            /// <summary>
            /// Construction mothod.
            /// </summary>
            /// <param name="objectId">a Guid is a unique 128-bit integer used for identifying the objects in databse.</param>
            public DependencyFieldAssociationImpl(Guid objectId) : base(objectId)
            {
                
            }

            /// <summary>
            /// Chains to the Guid constructor with Guid.NewGuid(), so each object made this way
            /// gets its own ObjectId.
            /// </summary>
            public DependencyFieldAssociationImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Rebuilds a mutable object from a snapshot so it can be edited again; the snapshot
            /// goes to the base constructor, and the two values are copied after it.
            /// </summary>
            internal DependencyFieldAssociationImpl(IDependencyFieldAssociationSnapshot dependencyFieldAssociationSnapshot) : base(dependencyFieldAssociationSnapshot)
            {
                // Both values are copied at construction, so later edits to this object never
                // reach the snapshot it came from.
                this.DependencyFieldReference = dependencyFieldAssociationSnapshot.DependencyFieldReference;
                // The value passes through the FieldName setter, so it is upper-cased here even if
                // the snapshot implementation held a lower-case name.
                this.FieldName = dependencyFieldAssociationSnapshot.FieldName;
            }

            public Guid DependencyFieldReference { get; set; }

            private string _fieldName;
            /// <summary>
            /// Backed by _fieldName so that every write, including the one in the snapshot
            /// constructor, is normalised by the setter.
            /// </summary>
            public string FieldName
            {
                get
                {
                    return _fieldName;
                }
                // ToUpperInvariant ignores the current culture, so "orderId" becomes "ORDERID" on
                // every machine; the ?. operator keeps a null value null instead of throwing.
                set
                {
                    ///取名字的时候，应该全部转换为大写。
                    _fieldName = value?.ToUpperInvariant();
                }

            }

            /// <summary>
            /// Calls the visitor's Visit overload for the mutable association type, which is
            /// distinct from the one used for the snapshot type.
            /// </summary>
            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            public override void Validate()
            {
                DependencyFieldAssociationValidator.Validate(this);
            }

            /// <summary>
            /// If Validate throws, no snapshot is created; otherwise the snapshot holds the values
            /// as they were at this call.
            /// </summary>
            public IDependencyFieldAssociationSnapshot ToImmutable()
            {
                Validate();
                return new DependencyFieldAssociationSnapshotImpl(this);
            }

            /// <summary>
            /// The out overloads let code that holds only a base interface get a snapshot without a
            /// cast; all of them return the result of ToImmutable().
            /// </summary>
            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDependencyFieldAssociationSnapshot immutable)
            {
                immutable = ToImmutable();
            }
            /// <summary>
            /// The as cast yields null for any object that is not an IDependencyFieldAssociation,
            /// so such objects compare unequal instead of throwing.
            /// </summary>
            public override bool Equals(Object obj)
            {
                return null != obj && this.Equals(obj as IDependencyFieldAssociation);
            }

            /// <summary>
            /// Only ObjectId is compared: two associations with the same id but different FieldName
            /// values are Equal.
            /// </summary>
            public bool Equals(IDependencyFieldAssociation obj)
            {
                return null != obj && this.ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Built from the same ObjectId that Equals uses, so objects that compare Equal share a
            /// hash code in dictionaries and sets.
            /// </summary>
            public override int GetHashCode()
            {
                return this.ObjectId.GetHashCode();
            }

            /// <summary>
            /// A null FieldName prints as nothing after "FieldName=", because string concatenation
            /// treats null as empty.
            /// </summary>
            public override String ToString()
            {
                return "IDependencyFieldAssociation[" +
                       string.Format("{0}={1},", nameof(ObjectId), ObjectId) +
                       string.Format("{0}={1},", nameof(DependencyFieldReference), DependencyFieldReference) +
                       "FieldName=" + FieldName + "]";
            }
        }

        /// <summary>
        /// Read-only copy of a DependencyFieldAssociationImpl; both properties are set once in the
        /// constructor and cannot change afterwards.
        /// </summary>
        private sealed class DependencyFieldAssociationSnapshotImpl : Base.BasePackageManagementObjectSnapshot,
            IDependencyFieldAssociationSnapshot
        {
            internal DependencyFieldAssociationSnapshotImpl(IDependencyFieldAssociation dependencyFieldAssociation) : base(dependencyFieldAssociation)
            {
                this.DependencyFieldReference = dependencyFieldAssociation.DependencyFieldReference;
                this.FieldName = dependencyFieldAssociation.FieldName;
            }

            public Guid DependencyFieldReference { get; }

            public string FieldName { get; }

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Returns a new mutable object on every call, so edits to one result do not affect
            /// another result or this snapshot.
            /// </summary>
            public IDependencyFieldAssociation ToMutableObject()
            {
                return new DependencyFieldAssociationImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDependencyFieldAssociation mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            /// <summary>
            /// The type pattern fails for null and for other snapshot types and returns false, so
            /// the null check in ArePropertiesContentEqualWith is never reached from here.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IDependencyFieldAssociationSnapshot i && ArePropertiesContentEqualWith(i);
            }

            private bool ArePropertiesContentEqualWith(IDependencyFieldAssociationSnapshot other)
            {
                if (null == other)
                    throw new ArgumentException(nameof(other));

                // Unlike Equals, this also compares the reference Guid and the field name; string
                // Equals is ordinal and case-sensitive, which matches names that were upper-cased
                // on the way in.
                return ObjectId.Equals(other.ObjectId) &&
                       DependencyFieldReference.Equals(other.DependencyFieldReference) &&
                       FieldName.Equals(other.FieldName);
            }
            /// <summary>
            /// Id-only equality: two snapshots with the same ObjectId are Equal even when
            /// IsContentEqualWith returns false for them.
            /// </summary>
            public override bool Equals(Object obj)
            {
                return null != obj && this.Equals(obj as IDependencyFieldAssociationSnapshot);
            }

            public bool Equals(IDependencyFieldAssociationSnapshot obj)
            {
                return null != obj && this.ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return this.ObjectId.GetHashCode();
            }

            public override String ToString()
            {
                return "IDependencyFieldAssociationSnapshot[" +
                       string.Format("{0}={1},", nameof(ObjectId), ObjectId) +
                       string.Format("{0}={1},", nameof(DependencyFieldReference), DependencyFieldReference) +
                       "FieldName=" + FieldName + "]";
            }
        }

        /// <summary>
        /// Identity transformation: it has no settings beyond its ObjectId, and its
        /// TransformationType is fixed as Identity.
        /// </summary>
        private sealed class DependencyIdentityTransformationImpl : Base.BasePackageManagementObject,
            IDependencyIdentityTransformation
        {
            /// <summary>
            /// Construction mothod.
            /// </summary>
            /// <param name="objectId">a Guid is a unique 128-bit integer used for identifying the objects in databse.</param>
            public DependencyIdentityTransformationImpl(Guid objectId) : base(objectId)
            {
               
            }

            /// <summary>
            /// Chains to the Guid constructor with a fresh Guid.
            /// </summary>
            public DependencyIdentityTransformationImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Copies nothing beyond what the base constructor takes from the snapshot, because
            /// this type has no settable values of its own.
            /// </summary>
            internal DependencyIdentityTransformationImpl(IDependencyIdentityTransformationSnapshot identityTransformationSnapshot) : base(identityTransformationSnapshot)
            {
               
            }

            #region IDependencyIdentityTransformation Interface Implementation
            /// <summary>
            /// Constant property with no setter, so a caller cannot change this object into another
            /// kind of transformation.
            /// </summary>
            public Models.PackageDataStructures.EDependencyTransformationType TransformationType
            {
                get { return Models.PackageDataStructures.EDependencyTransformationType.Identity; }
            }
            #endregion

            #region IPackagemanagementObject

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Validate is empty, so ToImmutable on this type never fails during validation.
            /// </summary>
            public override void Validate()
            {
                //Accoring to the original design，this kind of transformation should never return any error.
            }

            /// <summary>
            /// convert this object to immutable type of object.
            /// </summary>
            public IDependencyIdentityTransformationSnapshot ToImmutable()
            {
                // The Validate call keeps the same conversion order as the other types, even
                // though it does nothing here.
                Validate();
                return new DependencyIdentityTransformationSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }
           
            /// <summary>
            /// There are three out overloads (base object, any transformation, identity
            /// transformation), and each returns the same result as ToImmutable().
            /// </summary>
            public void ToImmutable(out IDependencyTransformationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDependencyIdentityTransformationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            public override bool Equals(Object obj)
            {
                return null != obj && this.Equals(obj as IDependencyIdentityTransformation);
            }

            public bool Equals(IDependencyIdentityTransformation obj)
            {
                return null != obj && this.ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return this.ObjectId.GetHashCode();
            }

            public override String ToString()
            {
                return "IDependencyIdentityTransformation[" +
                       string.Format("{0}={1},", nameof(ObjectId), ObjectId) +
                       string.Format("{0}={1}", nameof(TransformationType), TransformationType) +
                       "]";
            }
        }

        /// <summary>
        /// Read-only counterpart of DependencyIdentityTransformationImpl, holding only what its
        /// base class keeps.
        /// </summary>
        private sealed class DependencyIdentityTransformationSnapshotImpl : Base.BasePackageManagementObjectSnapshot,
            IDependencyIdentityTransformationSnapshot
        {
            internal DependencyIdentityTransformationSnapshotImpl(IDependencyIdentityTransformation identityTransformation) : base(identityTransformation)
            {
            }

            #region IDependencyIdentityTransformationSnapshot Interface Implementation
            public Models.PackageDataStructures.EDependencyTransformationType TransformationType
            {
                get { return Models.PackageDataStructures.EDependencyTransformationType.Identity; }
            }
            #endregion

            #region IPackagemanagementObjectSnapshot/IPackagemanagementObjectSnapshotConvertible

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Each call creates a new mutable transformation through the internal snapshot
            /// constructor.
            /// </summary>
            public IDependencyIdentityTransformation ToMutableObject()
            {
                return new DependencyIdentityTransformationImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDependencyTransformation mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDependencyIdentityTransformation mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion

            /// <summary>
            /// Any two identity snapshots count as content-equal, whatever their ObjectId, because
            /// the type carries no other data; the other snapshot types here also compare ObjectId.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IDependencyIdentityTransformationSnapshot;
            }

            public override bool Equals(Object obj)
            {
                return null != obj && this.Equals(obj as IDependencyIdentityTransformationSnapshot);
            }

            public bool Equals(IDependencyIdentityTransformationSnapshot obj)
            {
                return null != obj && this.ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return this.ObjectId.GetHashCode();
            }

            public override String ToString()
            {
                // Uses the same "IDependencyIdentityTransformation[" prefix as the mutable type,
                // so this text alone does not show whether the object is a snapshot.
                return "IDependencyIdentityTransformation[" +
                       string.Format("{0}={1},", nameof(ObjectId), ObjectId) +
                       string.Format("{0}={1}", nameof(TransformationType), TransformationType) +
                       "]";
            }
        }

        /// <summary>
        /// Mutable substring transformation that holds a Start and a Length.
        /// </summary>
        private sealed class DependencySubstringTransformationImpl : Base.BasePackageManagementObject,
            IDependencySubstringTransformation
        {
            /// <summary>
            /// Construction mothod.
            /// </summary>
            /// <param name="objectId">a Guid is a unique 128-bit integer used for identifying the objects in databse.</param>
            public DependencySubstringTransformationImpl(Guid objectId) : base(objectId)
            {
                // Default values are Start 0 and Length 1; the parameterless constructor chains
                // here, so a new object reads Start=0, Length=1 until it is changed.
                this.Start = 0;
                this.Length = 1;
            }

            /// <summary>
            /// Picks up the defaults above together with a fresh Guid.
            /// </summary>
            public DependencySubstringTransformationImpl() : this(Guid.NewGuid())
            {
            }

            /// <summary>
            /// Does not chain to the Guid constructor, so the defaults are not applied; Start and
            /// Length are taken from the snapshot.
            /// </summary>
            internal DependencySubstringTransformationImpl(IDependencySubstringTransformationSnapshot substringTransformationSnapshot) : base(substringTransformationSnapshot)
            {
                this.Start = substringTransformationSnapshot.Start;
                this.Length = substringTransformationSnapshot.Length;
            }

            #region IDependencySubstringTransformation Interface Implementation
            public Models.PackageDataStructures.EDependencyTransformationType TransformationType
            {
                get { return Models.PackageDataStructures.EDependencyTransformationType.Substring; }
            }

            /// <summary>
            /// The setters accept any int, including negative values; any range rules are left to
            /// DependencySubstringTransformationValidator, which runs only in Validate and
            /// ToImmutable.
            /// </summary>
            public int Start { get; set; }
            public int Length { get; set; }

            #endregion

            #region IPackagemanagementObject

            public override void Accept(IPackageManagementObjectVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// This is the only place in this type where the values are checked, so an invalid
            /// Start or Length can be held until Validate or ToImmutable is called.
            /// </summary>
            public override void Validate()
            {
                DependencySubstringTransformationValidator.Validate(this);
            }

            /// <summary>
            /// convert this object to immutable type of object.
            /// </summary>
            public IDependencySubstringTransformationSnapshot ToImmutable()
            {
                // Validation comes before the copy, so if the validator throws, no snapshot with
                // bad Start or Length values is created.
                Validate();
                return new DependencySubstringTransformationSnapshotImpl(this);
            }

            public override void ToImmutable(out IPackageManagementObjectSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            /// <summary>
            /// Lets callers that hold a general transformation snapshot variable get this substring
            /// snapshot directly.
            /// </summary>
            public void ToImmutable(out IDependencyTransformationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            public void ToImmutable(out IDependencySubstringTransformationSnapshot immutable)
            {
                immutable = ToImmutable();
            }

            #endregion

            /// <summary>
            /// Objects that are not an IDependencySubstringTransformation become null through the
            /// as cast and compare unequal.
            /// </summary>
            public override bool Equals(Object obj)
            {
                return null != obj && this.Equals(obj as IDependencySubstringTransformation);
            }

            /// <summary>
            /// Start and Length are ignored here; only ObjectId decides equality.
            /// </summary>
            public bool Equals(IDependencySubstringTransformation obj)
            {
                return null != obj && this.ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return this.ObjectId.GetHashCode();
            }

            /// <summary>
            /// A new default object prints as
            /// "IDependencySubstringTransformation[ObjectId=&lt;guid&gt;,TransformationType=Substring,Start=0,Length=1]".
            /// </summary>
            public override String ToString()
            {
                return "IDependencySubstringTransformation[" +
                       string.Format("{0}={1},", nameof(this.ObjectId), this.ObjectId) +
                       string.Format("{0}={1},", nameof(this.TransformationType), this.TransformationType) +
                       string.Format("{0}={1},", nameof(this.Start), this.Start) +
                       string.Format("{0}={1}", nameof(this.Length), this.Length) +
                       "]";
            }
        }

        /// <summary>
        /// Read-only copy of a substring transformation; Start and Length are fixed once the
        /// constructor finishes.
        /// </summary>
        private sealed class DependencySubstringTransformationSnapshotImpl : Base.BasePackageManagementObjectSnapshot,
            IDependencySubstringTransformationSnapshot
        {
            /// <summary>
            /// Values are copied from the mutable object at the moment ToImmutable calls this
            /// constructor.
            /// </summary>
            internal DependencySubstringTransformationSnapshotImpl(IDependencySubstringTransformation substringTransformation) : base(substringTransformation)
            {
                this.Start = substringTransformation.Start;
                this.Length = substringTransformation.Length;
            }

            #region IDependencySubstringTransformationSnapshot Interface Implementation
            public Models.PackageDataStructures.EDependencyTransformationType TransformationType
            {
                get { return Models.PackageDataStructures.EDependencyTransformationType.Substring; }
            }

            /// <summary>
            /// Gets the start point of a substring transformation.
            /// </summary>
            /// <value>
            /// A integer value.
            /// </value>
            public int Start { get; }

            /// <summary>
            /// Gets the length of a substring transformation.
            /// </summary>
            /// <value>
            /// A integer value.
            /// </value>
            public int Length { get; }
            #endregion

            #region IPackageManagementObjectSnapshot/IPackageManagementObjectSnapshotConvertible

            public override void Accept(IPackageManagementObjectSnapshotVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>
            /// Each call returns a new mutable transformation that starts with this snapshot's
            /// Start and Length.
            /// </summary>
            public IDependencySubstringTransformation ToMutableObject()
            {
                return new DependencySubstringTransformationImpl(this);
            }

            public override void ToMutableObject(out IPackageManagementObject mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDependencyTransformation mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            public void ToMutableObject(out IDependencySubstringTransformation mutableObject)
            {
                mutableObject = ToMutableObject();
            }

            #endregion

            /// <summary>
            /// Returns false for null or for any other snapshot type before the property comparison
            /// runs.
            /// </summary>
            public override bool IsContentEqualWith(IPackageManagementObjectSnapshot obj)
            {
                return obj is IDependencySubstringTransformationSnapshot i && ArePropertiesContentEqualWith(i);
            }

            /// <summary>
            /// 检测两个对象的属性是否相同。（由于对象是不可变的，因此在构造函数中确定。）
            /// </summary>
            private bool ArePropertiesContentEqualWith(IDependencySubstringTransformationSnapshot other)
            {
                if (null == other)
                    throw new ArgumentException(nameof(other));

                // TransformationType is not compared because it is constant for this type; for
                // example, Start 2, Length 3 against Start 2, Length 4 with the same id returns
                // false.
                return ObjectId.Equals(other.ObjectId) &&
                       Start.Equals(other.Start) &&
                       Length.Equals(other.Length);
            }

            /// <summary>
            /// Id-only equality, unlike IsContentEqualWith: two snapshots with the same ObjectId
            /// but different Start values are Equal.
            /// </summary>
            public override bool Equals(Object obj)
            {
                return null != obj && this.Equals(obj as IDependencySubstringTransformationSnapshot);
            }

            public bool Equals(IDependencySubstringTransformationSnapshot obj)
            {
                return null != obj && this.ObjectId.Equals(obj.ObjectId);
            }

            /// <summary>
            /// Uses the same ObjectId as Equals, so the hash code does not depend on Start or
            /// Length.
            /// </summary>
            public override int GetHashCode()
            {
                return this.ObjectId.GetHashCode();
            }

            /// <summary>
            /// Uses the "IDependencySubstringTransformationSnapshot[" prefix, which tells it apart
            /// from the mutable type's output.
            /// </summary>
            public override String ToString()
            {
                return "IDependencySubstringTransformationSnapshot[" +
                       string.Format("{0}={1},", nameof(this.ObjectId), this.ObjectId) +
                       string.Format("{0}={1},", nameof(this.TransformationType), this.TransformationType) +
                       string.Format("{0}={1},", nameof(this.Start), this.Start) +
                       string.Format("{0}={1}", nameof(this.Length), this.Length) +
                       "]";
            }
        }
        #endregion
    }
}
