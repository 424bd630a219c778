using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Collections {
    /// <typeparam name="TValueType">The <see cref="T:System.Type" /> of the value of the collection</typeparam>
    /// <inheritdoc />
    /// <summary>
    /// A <see cref="T:fentaVel.Common.Models.Interfaces.IValuesCollection`1" /> abstract implementation,
    /// based on the <see cref="T:System.Collections.Generic.List`1" />.<br />
    /// It can't be initialized directly. Requirements for the deriving implementations:
    /// <list type="bullet">
    /// <listheader>What has to be done:</listheader>
    /// <item>
    /// Override the <see cref="M:fentaVel.Common.Models.Collections.BaseGenericValuesCollectionImpl`1.IsNullOrDefault(`0@)" /> method
    /// </item>
    /// <item>
    /// Override the <see cref="M:fentaVel.Common.Models.Collections.BaseGenericValuesCollectionImpl`1.AreNullOrDefault(System.Collections.Generic.IEnumerable{`0})" /> method
    /// </item>
    /// </list>
    /// </summary>
    public abstract class BaseGenericValuesCollectionImpl<TValueType> : IValuesCollection<TValueType> {
        private List<TValueType> _internalValuesList;
        private ReadOnlyCollection<TValueType> _values;

        private List<TValueType> InternalValuesList
            => _internalValuesList ?? (_internalValuesList = new List<TValueType>());

        /// <summary>
        /// A <see cref="T:System.Boolean" /> used to determine if the internal list was changed
        /// </summary>
        private bool Changed { get; set; }

        /// <inheritdoc />
        /// <summary>
        /// The internal list as a <see cref="T:System.Collections.ObjectModel.ReadOnlyCollection`1" />
        /// </summary>
        public ReadOnlyCollection<TValueType> Values {
            get {
                if (_values != null && !Changed)
                    return _values;

                _values = new ReadOnlyCollection<TValueType>(InternalValuesList);

                Changed = false;

                return _values;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Adds a <typeparamref name="TValueType" /> value to the collection
        /// </summary>
        /// <param name="value">The value to add</param>
        public void Add(TValueType value) {
            if (IsNullOrDefault(ref value))
                throw new ArgumentException("parameter is null");

            BeforeAddContainsCheckHook(value: ref value);

            if (InternalValuesList.Contains(item: value))
                InternalValuesList.Remove(item: value);

            BeforeAddHook(value: ref value);

            InternalValuesList.Add(item: value);

            AfterAddHook(value: ref value);

            Changed = true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Adds a <see cref="T:System.Collections.Generic.IList`1" /> of <typeparamref name="TValueType" /> values to the collection
        /// </summary>
        /// <param name="values">The values to add</param>
        public void Add(IList<TValueType> values) {
            if (AreNullOrDefault(values: values))
                throw new ArgumentException("parameter is null");

            foreach (var value in values)
                Add(value: value);

            Changed = true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Adds a stable <typeparamref name="TValueType" /> value to the collection
        /// </summary>
        /// <param name="value">The value to add</param>
        public void AddStable(TValueType value) {
            if (IsNullOrDefault(ref value))
                throw new ArgumentException("parameter is null");

            BeforeAddContainsCheckHook(value: ref value);

            if (InternalValuesList.Contains(item: value))
                return;

            BeforeAddHook(value: ref value);

            InternalValuesList.Add(item: value);

            AfterAddHook(value: ref value);

            Changed = true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Adds a stable <see cref="T:System.Collections.Generic.IList`1" /> of <typeparamref name="TValueType" /> values to the collection
        /// </summary>
        /// <param name="values">The values to add</param>
        public void AddStable(IList<TValueType> values) {
            if (AreNullOrDefault(values))
                throw new ArgumentException("parameter is null");

            foreach (var value in values)
                AddStable(value);

            Changed = true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Removes a <typeparamref name="TValueType" /> value from the collection
        /// </summary>
        /// <param name="value">The value to remove</param>
        public void Remove(TValueType value) {
            if (IsNullOrDefault(ref value))
                throw new ArgumentException("parameter is null");

            BeforeRemoveHook(value: ref value);

            InternalValuesList.Remove(item: value);

            AfterRemoveHook(value: ref value);

            Changed = true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Removes a <see cref="T:System.Collections.Generic.IList`1" /> of <typeparamref name="TValueType" /> values from the collection
        /// </summary>
        /// <param name="values">The values to remove</param>
        public void Remove(IList<TValueType> values) {
            if (AreNullOrDefault(values))
                throw new ArgumentException("parameter is null");

            foreach (var value in values)
                Remove(value);

            Changed = true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Clears the collection
        /// </summary>
        public void Clear() {
            InternalValuesList.Clear();

            Changed = true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Removes the value at the given index
        /// </summary>
        /// <param name="index">The index at which the element will be removed</param>
        public void RemoveAt(int index) {
            InternalValuesList.RemoveAt(index);

            Changed = true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Inserts a  <typeparamref name="TValueType" /> value to the collection at the given index
        /// </summary>
        /// <param name="index">The index at which the value will be inserted</param>
        /// <param name="value">The value to insert</param>
        public void InsertAt(int index, TValueType value) {
            if (IsNullOrDefault(ref value))
                throw new ArgumentException("parameter is null");

            BeforeAddHook(value: ref value);

            InternalValuesList.Insert(index: index, item: value);

            AfterAddHook(value: ref value);
        }

        /// <summary>
        /// Checks if the value is a reference to null or a default value
        /// </summary>
        /// <param name="value">The <typeparamref name="TValueType" /> instance to check</param>
        protected abstract bool IsNullOrDefault(ref TValueType value);

        /// <summary>
        /// Checks if a given <see cref="T:System.Collections.Generic.IEnumerable`1" /> is null,
        /// or contains a null reference or default value
        /// </summary>
        /// <param name="values">The <see cref="T:System.Collections.Generic.IEnumerable`1" /> to check</param>
        protected abstract bool AreNullOrDefault(IEnumerable<TValueType> values);

        /// <summary>
        /// A member method to invoke hooked method before the add contains check
        /// </summary>
        /// <param name="value">The <typeparamref name="TValueType" /> that will be added</param>
        protected virtual void BeforeAddContainsCheckHook(ref TValueType value) { }

        /// <summary>
        /// A member method to invoke hooked method before <see cref="M:fentaVel.Common.Models.Collections.BaseGenericValuesCollectionImpl`1.Add(`0)" />
        /// </summary>
        /// <param name="value">The <typeparamref name="TValueType" /> that will be added</param>
        protected virtual void BeforeAddHook(ref TValueType value) { }

        /// <summary>
        /// A member method to invoke hooked method after <see cref="M:fentaVel.Common.Models.Collections.BaseGenericValuesCollectionImpl`1.Add(`0)" />
        /// </summary>
        /// <param name="value">The <typeparamref name="TValueType" /> that was added</param>
        protected virtual void AfterAddHook(ref TValueType value) { }

        /// <summary>
        /// A member method to invoke hooked method before <see cref="M:fentaVel.Common.Models.Collections.BaseGenericValuesCollectionImpl`1.Remove(`0)" />
        /// </summary>
        /// <param name="value">The <typeparamref name="TValueType" /> that will be removed</param>
        protected virtual void BeforeRemoveHook(ref TValueType value) { }

        /// <summary>
        /// A member method to invoke hooked method after <see cref="M:fentaVel.Common.Models.Collections.BaseGenericValuesCollectionImpl`1.Remove(`0)" />
        /// </summary>
        /// <param name="value">The <typeparamref name="TValueType" /> that was removed</param>
        protected virtual void AfterRemoveHook(ref TValueType value) { }
    }
}
