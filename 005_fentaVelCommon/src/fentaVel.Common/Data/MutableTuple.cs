/*
 * Holds two values of one type under a Guid object id and converts to an ImmutableTuple with the
 * same id and values. New tuples draw a fresh Guid, and the value constructor chains to that path.
 * The constructor from an ImmutableTuple keeps that tuple's id, so converting to immutable and
 * back keeps ObjectId.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Data
{
    /// <summary>
    /// A mutable pair of values (e.g. from/to of a range filter) with an object id.
    /// </summary>
    /// <typeparam name="T">The type of the values</typeparam>
    [Serializable]
    public sealed class MutableTuple<T> : IObject, IEquatable<MutableTuple<T>>, IContraVarianceConvertibleMutable<ImmutableTuple<T>>
    {
        #region Constructors
        public MutableTuple() : this(Guid.NewGuid()) { }

        public MutableTuple(Guid objectId)
        {
            ObjectId = objectId;
        }

        public MutableTuple(T item1, T item2) : this()
        {
            Item1 = item1;
            Item2 = item2;
        }

        public MutableTuple(ImmutableTuple<T> tuple) : this(tuple.ObjectId)
        {
            Item1 = tuple.Item1;
            Item2 = tuple.Item2;
        }
        #endregion

        #region Properties
        public Guid ObjectId { get; set; }

        public T Item1 { get; set; }

        public T Item2 { get; set; }
        #endregion

        #region ISearchableObject
        public bool HasObjectWithObjectId(Guid objectId) => GetObjectByObjectId(objectId) != null;

        /// <summary>
        /// Matches only the tuple's own id; Item1 and Item2 are not searched, even when they are
        /// objects with ids of their own.
        /// </summary>
        public IObject GetObjectByObjectId(Guid objectId) => ObjectId.Equals(objectId) ? this : null;
        #endregion

        #region IContraVarianceConvertibleMutable
        public void ToImmutable(out ImmutableTuple<T> immutable)
        {
            immutable = new ImmutableTuple<T>(ObjectId, Item1, Item2);
        }
        #endregion

        #region Equality
        /// <summary>
        /// Equal when the ids and both values match, with values compared by
        /// EqualityComparer&lt;T&gt;.Default. The hash uses only ObjectId, so ObjectId must not
        /// change while the tuple sits in a hashed collection.
        /// </summary>
        public bool Equals(MutableTuple<T> other)
        {
            if (ReferenceEquals(null, other))
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return ObjectId.Equals(other.ObjectId)
                   && EqualityComparer<T>.Default.Equals(Item1, other.Item1)
                   && EqualityComparer<T>.Default.Equals(Item2, other.Item2);
        }

        public override bool Equals(object obj) => Equals(obj as MutableTuple<T>);

        public override int GetHashCode() => ObjectId.GetHashCode();
        #endregion

        /// <summary>
        /// For example, Item1 = 1 and Item2 = 5 give "(1, 5)", and a null value prints as empty.
        /// </summary>
        public override string ToString() => $"({Item1}, {Item2})";
    }
}
