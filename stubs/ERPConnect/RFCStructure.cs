// Stand-in for ERPConnect.RFCStructure (ERPConnect, a commercial SAP RFC client, is not served).
// A row of an RFCTable or the value of a structured parameter: fields read and written by name or position.
using System;
using System.Collections.Generic;

namespace ERPConnect
{
    /// <summary>
    /// A structure: named fields with values.
    /// </summary>
    public sealed class RFCStructure
    {
        private readonly string[] _names;
        private readonly object[] _values;

        internal RFCStructure(string[] names, object[] initialValues)
        {
            _names = names;
            _values = (object[])initialValues.Clone();
        }

        public object this[string name]
        {
            get => _values[IndexOf(name)];
            set => _values[IndexOf(name)] = value;
        }

        public object this[int index]
        {
            get => _values[index];
            set => _values[index] = value;
        }

        private int IndexOf(string name)
        {
            int index = Array.FindIndex(_names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new KeyNotFoundException($"Field '{name}' not found in structure");
            }

            return index;
        }
    }
}
