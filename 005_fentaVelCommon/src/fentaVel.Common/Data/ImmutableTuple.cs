/*
 * Holds two values of one type and a Guid object id, all set once in a constructor and read
 * through getter-only properties. Identity search matches only its own id. Equality compares the
 * id and both items, and the hash uses the id alone, so equal tuples always hash alike.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Data
{
    /// <summary>
    /// An immutable pair of values (e.g. from/to of a range filter) with an object id.
    /// </summary>
    /// <typeparam name="T">The type of the values</typeparam>
    [Serializable]
    public sealed class ImmutableTuple<T> : IImmutableObject, IEquatable<ImmutableTuple<T>>, IContraVarianceConvertibleImmutable<MutableTuple<T>>
    {
        #region Constructors
        /// <summary>
        /// Each call draws a new Guid, so calling new ImmutableTuple&lt;int&gt;(1, 2) twice gives
        /// two unequal tuples despite equal items.
        /// </summary>
        public ImmutableTuple(T item1, T item2) : this(Guid.NewGuid(), item1, item2) { }

        public ImmutableTuple(Guid objectId, T item1, T item2)
        {
            ObjectId = objectId;
            Item1 = item1;
            Item2 = item2;
        }
        #endregion

        #region Properties
        public Guid ObjectId { get; }

        public T Item1 { get; }

        public T Item2 { get; }
        #endregion

        #region ISearchableObject
        /// <summary>
        /// True only when objectId equals this tuple's own id, because GetObjectByObjectId returns
        /// either this or null.
        /// </summary>
        public bool HasObjectWithObjectId(Guid objectId) => GetObjectByObjectId(objectId) != null;

        public IImmutableObject GetObjectByObjectId(Guid objectId) => ObjectId.Equals(objectId) ? this : null;
        #endregion

        #region IContraVarianceConvertibleImmutable
        public void ToMutableObject(out MutableTuple<T> mutableObject)
        {
            // Hands this tuple to the MutableTuple constructor, which decides what it takes over.
            mutableObject = new MutableTuple<T>(this);
        }
        #endregion

        #region Equality
        public bool Equals(ImmutableTuple<T> other)
        {
            if (ReferenceEquals(null, other))
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return ObjectId.Equals(other.ObjectId)
                   && EqualityComparer<T>.Default.Equals(Item1, other.Item1)
                   && EqualityComparer<T>.Default.Equals(Item2, other.Item2);
        }

        public override bool Equals(object obj) => Equals(obj as ImmutableTuple<T>);

        public override int GetHashCode() => ObjectId.GetHashCode();
        #endregion

        public override string ToString() => $"({Item1}, {Item2})";
    }
}
