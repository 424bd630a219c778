// Stand-in for ERPConnect.RFCTableCollection (ERPConnect, a commercial SAP RFC client, is not served).
// An unknown table name throws KeyNotFoundException.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ERPConnect
{
    /// <summary>
    /// The table parameters of an RFC function.
    /// </summary>
    public sealed class RFCTableCollection : IEnumerable<RFCTable>
    {
        private readonly List<RFCTable> _tables = new List<RFCTable>();

        internal RFCTableCollection(params RFCTable[] tables)
        {
            _tables.AddRange(tables);
        }

        public RFCTable this[string name] =>
            _tables.Find(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new KeyNotFoundException($"Table '{name}' not found");

        public IEnumerator<RFCTable> GetEnumerator()
        {
            return _tables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
