/*
 * Read-only and mutable lists of values. Both expose Values as a ReadOnlyCollection. The mutable
 * form changes its contents only through its methods: add, stable add and remove each come in
 * single-value and list overloads, and there are also index-based insert and remove plus clear.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.Interfaces
{
    public interface IValuesCollectionSnapshot<TValueType>
    {
        ReadOnlyCollection<TValueType> Values { get; }
    }

    public interface IValuesCollection<TValueType>
    {
        ReadOnlyCollection<TValueType> Values { get; }
        void Add(TValueType value);
        void Add(IList<TValueType> values);
        void InsertAt(int index, TValueType value);
        void AddStable(TValueType value);
        void AddStable(IList<TValueType> values);
        void Remove(TValueType value);
        void Remove(IList<TValueType> values);
        void RemoveAt(int index);
        void Clear();
    }
}
