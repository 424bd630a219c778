// Stand-in for ERPConnect.RFCTable (ERPConnect, a commercial SAP RFC client, is not served).
// A table parameter of a function: fixed columns (name, length in characters) and rows of RFCStructure.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ERPConnect
{
    /// <summary>
    /// A table parameter of an RFC function.
    /// </summary>
    public sealed class RFCTable : IEnumerable<RFCStructure>
    {
        private readonly string[] _columns;
        private readonly int[] _lengths;
        private readonly object[] _initialValues;
        private readonly bool _isUnicode;
        private readonly List<RFCStructure> _rows = new List<RFCStructure>();

        internal RFCTable(string name, bool isUnicode, params (string Name, int Length, object Initial)[] columns)
        {
            Name = name;
            _isUnicode = isUnicode;
            _columns = columns.Select(c => c.Name).ToArray();
            _lengths = columns.Select(c => c.Length).ToArray();
            _initialValues = columns.Select(c => c.Initial).ToArray();
        }

        public string Name { get; }

        public int RowCount => _rows.Count;

        /// <summary>
        /// The rows (the table itself: indexer [row, column] and enumeration of the rows).
        /// </summary>
        public RFCTable Rows => this;

        public object this[int row, string column]
        {
            get => _rows[row][column];
            set => _rows[row][column] = value;
        }

        public object this[int row, int column]
        {
            get => _rows[row][column];
            set => _rows[row][column] = value;
        }

        public void Clear()
        {
            _rows.Clear();
        }

        public RFCStructure AddRow()
        {
            var row = new RFCStructure(_columns, _initialValues);
            _rows.Add(row);
            return row;
        }

        /// <summary>
        /// The length of a row in bytes (two bytes a character in a Unicode system).
        /// </summary>
        public int RowLength()
        {
            return _lengths.Sum() * (_isUnicode ? 2 : 1);
        }

        public IEnumerator<RFCStructure> GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
