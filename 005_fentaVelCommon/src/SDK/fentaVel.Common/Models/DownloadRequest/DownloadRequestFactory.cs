using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

using fentaVel.Common.Data;
using fentaVel.Common.Models.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Base;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
using fentaVel.Common.Models.PackageDataStructures.Collections;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.DownloadRequest.Validators;

namespace fentaVel.Common.Models.DownloadRequest
    {
    public static partial class DownloadRequestFactory
        {
        #region "Filter Objects"

        #region "Input Filter"


        #region "String Filter"
        private sealed class DownloadRequestInputFilterStringSnapshotImpl
            :
            BaseDownloadRequestInputFilterSnapshot
            ,
            IDownloadRequestInputFilterStringSnapshot
            {
            internal DownloadRequestInputFilterStringSnapshotImpl (IDownloadRequestInputFilterString obj)
                : base(obj)
                {
                Values = new ReadOnlyCollection<String> (obj.Values);
                }

            #region IDownloadRequestInputFilterStringSnapshot Members

            public ReadOnlyCollection<String> Values { get; }
            #endregion

            #region IInputFilterDataStructureSnapshot Members


            public override EInputFilterSubType InputFilterSubType { get { return EInputFilterSubType.String; } }


        #endregion

        #region IDonvertbilImmutable Members

        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <returns></returns>
        public IDownloadRequestInputFilterString ToMutableObject ()
            {
            return new DownloadRequestInputFilterStringImpl (this);
            }
        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <param name="mutableObject"></param>
        public override void ToMutableObject (out IDownloadRequestObject mutableObject)
            {
            mutableObject = this.ToMutableObject ();
            }

        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <param name="mutableObject"></param>
        public override void ToMutableObject (out IDownloadRequestFilter mutableObject)
            {
            mutableObject = this.ToMutableObject ();
            }

        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <param name="mutableObject"></param>
        public override void ToMutableObject (out IDownloadRequestInputFilter mutableObject)
            {
            mutableObject = this.ToMutableObject ();
            }

        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <param name="mutableObject"></param>
        public void ToMutableObject (out IDownloadRequestInputFilterString mutableObject)
            {
            mutableObject = this.ToMutableObject ();
            }
        #endregion

        #region IEquatable<> Members

        /// <summary>
        /// Checks for equality among <see cref="IDownloadRequestInputFilterStringSnapshot", /> classes
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals (object obj)
            {
            return (obj != null) && Equals (obj as IDownloadRequestInputFilterStringSnapshot);
            }

        /// <summary>
        /// Checks for equality among <see cref="IDownloadRequestInputFilterStringSnapshot", /> classes
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Equals (IDownloadRequestInputFilterStringSnapshot obj)
            {
            if (obj != null)
                return this.ObjectId.Equals (obj.ObjectId);
            else
                return false;
            }

        #endregion

        #region Object Members

        /// <summary>
        /// Provides the hash code for the class
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode ()
            {
            return this.ObjectId.GetHashCode ();
            }

        /// <summary>
        /// Override of the ToString() Method
        /// </summary>
        /// <returns></returns>
        public override string ToString ()
            {
            StringBuilder strBuild = new StringBuilder ();
            strBuild.AppendFormat ("{0}[", "IDownloadRequestInputFilterStringSnapshot");
            strBuild.AppendFormat ("{0}={1},", "ObjectId", this.ObjectId.ToString ());
            strBuild.AppendFormat ("{0}={1},", "FilterType", this.FilterType.ToString ());
            strBuild.AppendFormat ("{0}={1},", "InputFilterSubType", this.InputFilterSubType.ToString ());
            strBuild.AppendFormat ("{0}={1},", "DataType", this.DataType.ToString ());
            strBuild.AppendFormat ("{0}={1},", "Name", this.Name);
            strBuild.AppendFormat ("{0}={1},", "FilterClause", this.FilterClause.ToString ());
            strBuild.AppendFormat ("{0}={1},", "Scope", this.Scope.ToString ());
            strBuild.AppendFormat ("{0}={1},", "IsRequired", this.IsRequired.ToString ());
            strBuild.AppendFormat ("{0}={1}", "Values", this.Values.Count.ToString ());
            strBuild.Append ("]");

            return strBuild.ToString (); 
            }
        #endregion
        }
        /// <summary>
        /// Represents a pre-packaged implementation of IDownloadRequestInputFilterString
        /// </summary>
        private sealed class DownloadRequestInputFilterStringImpl
            :
            BaseDownloadRequestInputFilter
            ,
            IDownloadRequestInputFilterString
            {

            private StringFilterValuesCollection FilterValues { get; } = new StringFilterValuesCollection ();

            /// <summary>
            /// DtaDnld Constructor to create a new mutable object 
            /// </summary>
            public DownloadRequestInputFilterStringImpl (Guid objectId)
                : base (objectId)
                {
                // set the defaults for the filter object type
                this.Scope = EFilterScope.System;
                this.DataType = EFieldDataType.String;
                this.FilterClause = EFilterClause.Equal;
                this.IsRequired = false;
                }

            /// <summary>
            /// DtaDnld Constructor to create a new mutable object 
            /// </summary>
            public DownloadRequestInputFilterStringImpl ()
                : this (Guid.NewGuid ())
                {
                }

            /// <summary>
            /// DtaDnld Constructor to create an object from an immutable object
            /// </summary>
            /// <param name="snapshot"></param>
            internal DownloadRequestInputFilterStringImpl (IDownloadRequestInputFilterStringSnapshot snapshot)
                : base (snapshot)
                {
                // populate the values List<>
                this.FilterValues.Add (snapshot.Values);
                }
            #region IDownloadRequestInputFilterString Members
            /// <summary>
            /// Gets a ReadOnlyCollection of the Values
            /// </summary>
            public ReadOnlyCollection<String> Values
                {
                get { return this.FilterValues.Values; }
                }

            #endregion

            #region IInputFilterCommonDataStructureSnapshot Members

            /// <summary>
            /// Override the virtual setter as this override is specifc to this class. 
            /// This cannot be overriden
            /// </summary>
            public override EFieldDataType DataType { get { return EFieldDataType.String; } set { } }


            /// <summary>
            /// Gets the object dependent <seealso href="EInputFilterSubType" />
            /// </summary>
            public override EInputFilterSubType InputFilterSubType { get { return EInputFilterSubType.String; } }
            #endregion

            #region Implementation

            #region Filter Value Methods

            /// <summary>
            /// Adds an item to the values collection
            /// </summary>
            /// <param name="Value"></param>
            /// <remarks>values checked for duplicates, insertaion is fast</remarks>
            public void Add (String value)
                {
                this.FilterValues.Add (value);
                }

            /// <summary>
            /// Adds an item to the values collection
            /// </summary>
            /// <param name="Value"></param>
            /// <remarks>values checked for duplicates, insertaion is fast</remarks>
            public void Add (IList<String> values)
                {
                this.FilterValues.Add (values);
                }


            /// <summary>
            /// Adds an item to the values collection
            /// </summary>
            /// <param name="Value"></param>
            /// <remarks>values NOT checked for duplicates, insertaion is slower in order to maintain order</remarks>
            public void AddStable (String value)
                {
                this.FilterValues.AddStable (value);
                }

            /// <summary>
            /// Adds an item to the values collection
            /// </summary>
            /// <param name="Value"></param>
            /// <remarks>values NOT checked for duplicates, insertaion is slower in order to maintain order</remarks>
            public void AddStable (IList<String> values)
                {
                this.FilterValues.AddStable (values);
                }


            /// <summary>
            /// Insertes an item into the values collection at the index specified
            /// </summary>
            /// <param name="index>"></param>
            /// <param name="Value"></param>
            public void InsertAt (int index
                , String value)
                {
                this.FilterValues.InsertAt (index, value);
                }

            /// <summary>
            /// Removes an item from the collection
            /// </summary>
            /// <param name="Value"></param>
            public void Remove (String value)
                {
                this.FilterValues.Remove (value);
                }


            /// <summary>
            /// Removes an item from the collection
            /// </summary>
            /// <param name="Value"></param>
            public void Remove (IList<String> values)
                {
                this.FilterValues.Remove (values);
                }


            /// <summary>
            /// Removes an item from the collection at the specifed index
            /// </summary>
            /// <param name="index"></param>
            public void RemoveAt (int index)
                {
                this.FilterValues.RemoveAt (index);
                }


            /// <summary>
            /// Clears the values collection
            /// </summary>
            public void Clear ()
                {
                this.FilterValues.Clear ();
                }
            #endregion

            public override void Validate ()
                {
                DownloadRequestInputFilterStringValidator.Validate (this);
                }

            public IDownloadRequestInputFilterStringSnapshot ToImmutable ()
                {
                this.Validate ();
                return new DownloadRequestInputFilterStringSnapshotImpl (this);
                }

            public  override void ToImmutable (out IDownloadRequestFilterSnapshot immutable)
                {
                immutable = this.ToImmutable ();
                }


            public  override void ToImmutable (out IDownloadRequestInputFilterSnapshot immutable)
                {
                immutable = this.ToImmutable ();
                }


            public  override void ToImmutable (out IDownloadRequestObjectSnapshot immutable)
                {
                immutable = this.ToImmutable ();
                }

            /// <summary>
            /// Create a new immutable copy of the object
            /// </summary>
            /// <returns></returns>
            public void ToImmutable (out IDownloadRequestInputFilterStringSnapshot immutable)
                {
                immutable = this.ToImmutable ();
                }

            #endregion

            #region IEquatable<> Members

            /// <summary>
            /// Checks for equality among <see cref="IDownloadRequestInputFilterString" />
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals (object obj)
                {
                return (obj != null) && Equals (obj as IDownloadRequestInputFilterString);
                }

            /// <summary>
            /// Checks for equality among <see cref="IDownloadRequestInputFilterString" />
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public bool Equals (IDownloadRequestInputFilterString obj)
                {
                if (obj != null)
                    return this.ObjectId.Equals (obj.ObjectId);
                else
                    return false;
                }

            #endregion

            #region Object Members

            /// <summary>
            /// Provides the hash code for the class
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode ()
                {
                return this.ObjectId.GetHashCode ();
                }

            /// <summary>
            /// Override of the ToString() Method
            /// </summary>
            /// <returns></returns>
            public override string ToString ()
                {
                StringBuilder strBuild = new StringBuilder ();
                strBuild.AppendFormat ("{0}[", "IDownloadRequestInputFilterString");
                strBuild.AppendFormat ("{0}={1},", "ObjectId", this.ObjectId.ToString ());
                strBuild.AppendFormat ("{0}={1},", "FilterType", this.FilterType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "InputFilterSubType", this.InputFilterSubType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "DataType", this.DataType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "Name", this.Name);
                strBuild.AppendFormat ("{0}={1},", "FilterClause", this.FilterClause.ToString ());
                strBuild.AppendFormat ("{0}={1},", "Scope", this.Scope.ToString ());
                strBuild.AppendFormat ("{0}={1},", "IsRequired", this.IsRequired.ToString ());
                strBuild.AppendFormat ("{0}={1}", "Values", this.Values.Count.ToString ());
                strBuild.Append ("]");

                return strBuild.ToString (); 
                }



            #endregion
            }
        #endregion


        #region "String Range Filter"

        private sealed partial class DownloadRequestInputFilterStringRangeSnapshotImpl
            :
            BaseDownloadRequestInputFilterSnapshot
            ,
            IDownloadRequestInputFilterStringRangeSnapshot
            {
            internal DownloadRequestInputFilterStringRangeSnapshotImpl (IDownloadRequestInputFilterStringRange obj)
                : base(obj)
                {
                this.Values = new ReadOnlyCollection<ImmutableTuple<String>> (obj.Values.AsImmutableList<MutableTuple<String>, ImmutableTuple<String>> ());
                }

            #region IDownloadRequestInputFilterStringRangeSnapshot Members

            public ReadOnlyCollection<ImmutableTuple<String>> Values { get; }


            #endregion

            #region IInputFilterCommonDataStructureSnapshot Members

            /// <summary>
            /// Gets the object dependent <seealso href="EInputFilterSubType" />
            /// </summary>
            public override EInputFilterSubType InputFilterSubType { get { return EInputFilterSubType.StringRange; } }
        #endregion

        #region IDynamicObject Members

        public override IImmutableObject GetObjectByObjectId (Guid objectId)
            {
            if (this.ObjectId.Equals (objectId))
                return this;

            foreach (ImmutableTuple<String> tpl in Values)
                {
                IImmutableObject t;
                if ((t = tpl.GetObjectByObjectId (objectId)) != null)
                    return t;
                }

            return null;
            }

        #endregion

        #region IDonvertbilImmutable Members

        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <returns></returns>
        public IDownloadRequestInputFilterStringRange ToMutableObject ()
            {
            return new DownloadRequestInputFilterStringRangeImpl (this);
            }
        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <param name="mutableObject"></param>
        public override void ToMutableObject (out IDownloadRequestObject mutableObject)
            {
            mutableObject = this.ToMutableObject ();
            }

        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <param name="mutableObject"></param>
        public override void ToMutableObject (out IDownloadRequestFilter mutableObject)
            {
            mutableObject = this.ToMutableObject ();
            }

        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <param name="mutableObject"></param>
        public override void ToMutableObject (out IDownloadRequestInputFilter mutableObject)
            {
            mutableObject = this.ToMutableObject ();
            }

        /// <summary>
        /// Create a new mutable copy of the immutable object
        /// </summary>
        /// <param name="mutableObject"></param>
        public void ToMutableObject (out IDownloadRequestInputFilterStringRange mutableObject)
            {
            mutableObject = this.ToMutableObject ();
            }

        #endregion

        #region IEquatable<> Members

        /// <summary>
        /// Checks for equality among <see cref="IDownloadRequestInputFilterStringRangeSnapshot", /> classes
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals (object obj)
            {
            return (obj != null) && Equals (obj as IDownloadRequestInputFilterStringRangeSnapshot);
            }

        #endregion
        }
        /// <summary>
        /// Represents a pre-packaged implementation of IDownloadRequestInputFilterStringRange
        /// </summary>
        private sealed class DownloadRequestInputFilterStringRangeImpl
            :
            BaseDownloadRequestInputFilter
            ,
            IDownloadRequestInputFilterStringRange
            {

            private readonly StringRangeFilterValuesCollection FilterValues = new StringRangeFilterValuesCollection ();

            /// <summary>
            /// DtaDnld Constructor to create a new mutable object 
            /// </summary>
            public DownloadRequestInputFilterStringRangeImpl (Guid objectId)
                : base (objectId)
                {
                // set the defaults for the filter object type
                this.Scope = EFilterScope.System;
                this.DataType = EFieldDataType.String;
                this.FilterClause = EFilterClause.Between;
                this.IsRequired = false;
                }

            /// <summary>
            /// DtaDnld Constructor to create a new mutable object 
            /// </summary>
            public DownloadRequestInputFilterStringRangeImpl ()
                : this (Guid.NewGuid ())
                {
                }

            /// <summary>
            /// DtaDnld Constructor to create an object from an immutable object
            /// </summary>
            /// <param name="snapshot"></param>
            internal DownloadRequestInputFilterStringRangeImpl (IDownloadRequestInputFilterStringRangeSnapshot snapshot)
                : base (snapshot)
                {
                // populate the values List<>
                this.FilterValues.Add (snapshot.Values.AsMutableList<ImmutableTuple<String>, MutableTuple<String>> ());
                }
            #region IDownloadRequestInputFilterStringRange Members
            /// <summary>
            /// Gets a ReadOnlyCollection of the Values
            /// </summary>
            public ReadOnlyCollection<MutableTuple<String>> Values
                {
                get { return this.FilterValues.Values; }
                }

        #endregion

        #region IInputFilterCommonDataStructureSnapshot Members

        /// <summary>
        /// Override the virtual setter as this override is specifc to this class. 
        /// This cannot be overriden
        /// </summary>
        public override EFieldDataType DataType { get { return EFieldDataType.String; } set { } }


        /// <summary>
        /// Gets the object dependent <seealso href="EInputFilterSubType" />
        /// </summary>
        public override EInputFilterSubType InputFilterSubType { get { return EInputFilterSubType.StringRange; } }
            #endregion

            #region IDynamicObject Members


            public override IObject GetObjectByObjectId (Guid objectId)
            {
            if (this.ObjectId.Equals (objectId))
                return this;

            foreach (MutableTuple<String> tpl in Values)
                {
                IObject t;
                if ((t = tpl.GetObjectByObjectId (objectId)) != null)
                    return t;
                }

            return null;
            }
            #endregion


            #region Implementation

            #region Filter Value Methods

            /// <summary>
            /// Adds an item to the values collection
            /// </summary>
            /// <param name="Value"></param>
            /// <remarks>values checked for duplicates, insertaion is fast</remarks>
            public void Add (MutableTuple<String> value)
                {
                this.FilterValues.Add (value);
                }

            /// <summary>
            /// Adds an item to the values collection
            /// </summary>
            /// <param name="Value"></param>
            /// <remarks>values checked for duplicates, insertaion is fast</remarks>
            public void Add (IList<MutableTuple<String>> values)
                {
                this.FilterValues.Add (values);
                }


            /// <summary>
            /// Adds an item to the values collection
            /// </summary>
            /// <param name="Value"></param>
            /// <remarks>values NOT checked for duplicates, insertaion is slower in order to maintain order</remarks>
            public void AddStable (MutableTuple<String> value)
                {
                this.FilterValues.AddStable (value);
                }

            /// <summary>
            /// Adds an item to the values collection
            /// </summary>
            /// <param name="Value"></param>
            /// <remarks>values NOT checked for duplicates, insertaion is slower in order to maintain order</remarks>
            public void AddStable (IList<MutableTuple<String>> values)
                {
                this.FilterValues.AddStable (values);
                }


            /// <summary>
            /// Insertes an item into the values collection at the index specified
            /// </summary>
            /// <param name="index>"></param>
            /// <param name="Value"></param>
            public void InsertAt (int index
                , MutableTuple<String> value)
                {
                this.FilterValues.InsertAt (index, value);
                }

            /// <summary>
            /// Removes an item from the collection
            /// </summary>
            /// <param name="Value"></param>
            public void Remove (MutableTuple<String> value)
                {
                this.FilterValues.Remove (value);
                }


            /// <summary>
            /// Removes an item from the collection
            /// </summary>
            /// <param name="Value"></param>
            public void Remove (IList<MutableTuple<String>> values)
                {
                this.FilterValues.Remove (values);
                }


            /// <summary>
            /// Removes an item from the collection at the specifed index
            /// </summary>
            /// <param name="index"></param>
            public void RemoveAt (int index)
                {
                this.FilterValues.RemoveAt (index);
                }


            /// <summary>
            /// Clears the values collection
            /// </summary>
            public void Clear ()
                {
                this.FilterValues.Clear ();
                }
            #endregion

            public override void Validate ()
                {
                DownloadRequestInputFilterStringRangeValidator.Validate (this);
                }

            public IDownloadRequestInputFilterStringRangeSnapshot ToImmutable ()
                {
                this.Validate ();
                return new DownloadRequestInputFilterStringRangeSnapshotImpl (this);
                }

            public  override void ToImmutable (out IDownloadRequestFilterSnapshot immutable)
                {
                immutable = this.ToImmutable ();
                }


            public  override void ToImmutable (out IDownloadRequestInputFilterSnapshot immutable)
                {
                immutable = this.ToImmutable ();
                }


            public  override void ToImmutable (out IDownloadRequestObjectSnapshot immutable)
                {
                immutable = this.ToImmutable ();
                }

            /// <summary>
            /// Create a new immutable copy of the object
            /// </summary>
            /// <returns></returns>
            public void ToImmutable (out IDownloadRequestInputFilterStringRangeSnapshot immutable)
                {
                immutable = this.ToImmutable ();
                }

            #endregion

            #region IEquatable<> Members

            /// <summary>
            /// Checks for equality among <see cref="IDownloadRequestInputFilterStringRange" />
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals (object obj)
                {
                return (obj != null) && Equals (obj as IDownloadRequestInputFilterStringRange);
                }

            /// <summary>
            /// Checks for equality among <see cref="IDownloadRequestInputFilterStringRange" />
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public bool Equals (IDownloadRequestInputFilterStringRange obj)
                {
                if (obj != null)
                    return this.ObjectId.Equals (obj.ObjectId);
                else
                    return false;
                }

            #endregion

            #region Object Members

            /// <summary>
            /// Provides the hash code for the class
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode ()
                {
                return this.ObjectId.GetHashCode ();
                }

            /// <summary>
            /// Override of the ToString() Method
            /// </summary>
            /// <returns></returns>
            public override string ToString ()
                {
                StringBuilder strBuild = new StringBuilder ();
                strBuild.AppendFormat ("{0}[", "IDownloadRequestInputFilterStringRange");
                strBuild.AppendFormat ("{0}={1},", "ObjectId", this.ObjectId.ToString ());
                strBuild.AppendFormat ("{0}={1},", "FilterType", this.FilterType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "InputFilterSubType", this.InputFilterSubType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "DataType", this.DataType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "Name", this.Name);
                strBuild.AppendFormat ("{0}={1},", "FilterClause", this.FilterClause.ToString ());
                strBuild.AppendFormat ("{0}={1},", "Scope", this.Scope.ToString ());
                strBuild.AppendFormat ("{0}={1},", "IsRequired", this.IsRequired.ToString ());
                strBuild.AppendFormat ("{0}={1}", "Values", this.Values.Count.ToString ());
                strBuild.Append ("]");

                return strBuild.ToString (); 
                }



            #endregion
            }
        #endregion
        #region "Numeric Range Filter"

        /// <summary>
        /// Represents a pre-packaged implementation of IDownloadRequestInputFilterNumericRangeSnapshot
        /// </summary>
        private sealed partial class DownloadRequestInputFilterNumericRangeSnapshotImpl
            :
            BaseDownloadRequestInputFilterSnapshot
            ,
            IDownloadRequestInputFilterNumericRangeSnapshot
            {

            #region IEquatable<> Members

            public bool Equals (IDownloadRequestInputFilterNumericRangeSnapshot obj)
                {
                if (obj != null)
                    return this.ObjectId.Equals (obj.ObjectId);
                else
                    return false;
                }

            #endregion

            #region Object Members

            /// <summary>
            /// Override of the GetHashCode() Method
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode ()
                {
                return this.ObjectId.GetHashCode ();
                }

            /// <summary>
            /// Override of the ToString() Method
            /// </summary>
            /// <returns></returns>
            public override string ToString ()
                {
                StringBuilder strBuild = new StringBuilder ();
                strBuild.AppendFormat ("{0}[", "IDownloadRequestInputFilterNumericRangeSnapshot");
                strBuild.AppendFormat ("{0}={1},", "ObjectId", this.ObjectId.ToString ());
                strBuild.AppendFormat ("{0}={1},", "FilterType", this.FilterType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "InputFilterSubType", this.InputFilterSubType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "DataType", this.DataType.ToString ());
                strBuild.AppendFormat ("{0}={1},", "Name", this.Name);
                strBuild.AppendFormat ("{0}={1},", "FilterClause", this.FilterClause.ToString ());
                strBuild.AppendFormat ("{0}={1},", "Scope", this.Scope.ToString ());
                strBuild.AppendFormat ("{0}={1},", "IsRequired", this.IsRequired.ToString ());
                strBuild.AppendFormat ("{0}={1}", "Values", this.Values.Count.ToString ());
                strBuild.Append ("]");

                return strBuild.ToString (); 
                }


            #endregion
            }


        #endregion

        #endregion


        #endregion
        }
    }
