/*
 * Defines the factory's immutable snapshot of a download request table. The constructor copies
 * name, alias and the max-fields flag from a mutable table, and wraps its fields, dependencies and
 * filter associations as read-only snapshot lists. Id lookups walk from the table into those
 * lists. ToMutableObject rebuilds a DownloadRequestTableImpl from the snapshot. Equality and
 * hashing use only ObjectId.
 */
namespace fentaVel.Common.Models.DownloadRequest
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Base;
    using fentaVel.Common.Data;
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Base;
    using fentaVel.Common.Models.DownloadRequest.Interfaces;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.DependencyTransformation;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
    using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
    using fentaVel.Common.Models.DownloadRequest.Validators;
    using fentaVel.Common.Models.Extensions;
    using fentaVel.Common.Models.Interfaces;
    using fentaVel.Common.Models.PackageDataStructures;
    using fentaVel.Common.Models.PackageDataStructures.Validators;

    public static partial class DownloadRequestFactory
    {
        /// <summary>
        /// ObjectId and IsActive come from the base class; callers reach this type only through
        /// IDownloadRequestTableSnapshot.
        /// </summary>
        private sealed class DownloadRequestTableSnapshotImpl : BaseActivatableDownloadRequestObjectSnapshot, IDownloadRequestTableSnapshot
        {
            /// <summary>
            /// Scalar values are read once here, so later edits to the source table's Name or Alias
            /// do not reach this snapshot.
            /// </summary>
            internal DownloadRequestTableSnapshotImpl(IDownloadRequestTable obj) : base(obj)
            {
                Name = obj.Name;
                Alias = obj.Alias;
                SelectMaxFields = obj.SelectMaxFields;
                // AsImmutableList yields a list typed by the snapshot interface, and AsReadOnly
                // wraps it so the exposed collection has no Add or Remove.
                Fields = obj.Fields.AsImmutableList().AsReadOnly();
                Dependencies = obj.Dependencies.AsImmutableList().AsReadOnly();
                FilterAssociations = obj.FilterAssociations.AsImmutableList().AsReadOnly();
            }

            public string Name { get; }
            public string Alias { get; }
            public bool SelectMaxFields { get; }
            public ReadOnlyCollection<IDownloadRequestFieldSnapshot> Fields { get; }
            public ReadOnlyCollection<IDownloadRequestDependencySnapshot> Dependencies { get; }
            public ReadOnlyCollection<IDownloadRequestFilterAssociationSnapshot> FilterAssociations { get; }

            /// <summary>
            /// Searches depth-first: the table itself, then fields, dependencies and filter
            /// associations in that order. It returns the first non-null match, or null when
            /// nothing matches.
            /// </summary>
            public override IImmutableObject GetObjectByObjectId(Guid objectId)
            {
                if (ObjectId.Equals(objectId))
                {
                    return this;
                }
                else
                {
                    foreach (var i in Fields)
                    {
                        IImmutableObject obj;
                        if ((obj = i.GetObjectByObjectId(objectId)) != null)
                        {
                            return obj;
                        }
                    }

                    foreach (var j in Dependencies)
                    {
                        IImmutableObject obj;
                        if ((obj = j.GetObjectByObjectId(objectId)) != null)
                        {
                            return obj;
                        }
                    }

                    foreach (var j in FilterAssociations)
                    {
                        IImmutableObject obj;
                        if ((obj = j.GetObjectByObjectId(objectId)) != null)
                        {
                            return obj;
                        }
                    }
                    
                    return null;
                }
            }

            /// <summary>
            /// new hides the base method so this type returns IDownloadRequestTable; the three out
            /// overloads delegate here, so every route builds a fresh DownloadRequestTableImpl.
            /// </summary>
            public new IDownloadRequestTable ToMutableObject()
            {
                return new DownloadRequestTableImpl(this);
            }

            public override void ToMutableObject(out IDownloadRequestObject mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }

            public override void ToMutableObject(out IActivatableDownloadRequestObject mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }

            public void ToMutableObject(out IDownloadRequestTable mutableObject)
            {
                mutableObject = this.ToMutableObject();
            }

            public override bool Equals(object obj)
            {
                // For any object that is not a table snapshot, as gives null and the typed Equals
                // returns false.
                return obj != null && Equals(obj as IDownloadRequestTableSnapshot);
            }

            public bool Equals(IDownloadRequestTableSnapshot obj)
            {
                // Only ObjectId is compared, so snapshots of one table taken before and after a
                // rename are equal, consistent with GetHashCode.
                return obj != null ? ObjectId.Equals(obj.ObjectId) : false;
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                // Collections appear as counts, for example Fields=3, not as their contents.
                return $"IDownloadRequestTableSnapshot[" +
                    $"{nameof(ObjectId)}={ObjectId}," +
                    $"{nameof(IsActive)}={IsActive}," +
                    $"Name={Name}," +
                    $"Alias={Alias}," +
                    $"{nameof(SelectMaxFields)}={SelectMaxFields}," +
                    $"{nameof(Fields)}={Fields.Count}," +
                    $"{nameof(Dependencies)}={Dependencies.Count}," +
                    $"{nameof(FilterAssociations)}={FilterAssociations.Count}]";
            }
        }
    }
}
