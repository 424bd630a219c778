// Stand-in for ERPConnect.RFCFunction (ERPConnect, a commercial SAP RFC client, is not served).
// Execute runs the function module in the in-memory SAP system (see SapFunctions).
using System;

namespace ERPConnect
{
    /// <summary>
    /// A function module of the SAP system, called over RFC.
    /// </summary>
    public sealed class RFCFunction
    {
        private readonly Action<RFCFunction> _execute;

        internal RFCFunction(string name, R3Connection connection, RFCParameterCollection exports, RFCParameterCollection imports, RFCTableCollection tables, Action<RFCFunction> execute)
        {
            Name = name;
            Connection = connection;
            Exports = exports;
            Imports = imports;
            Tables = tables;
            _execute = execute;
        }

        public string Name { get; }

        public R3Connection Connection { get; }

        /// <summary>
        /// The values sent to SAP.
        /// </summary>
        public RFCParameterCollection Exports { get; }

        /// <summary>
        /// The values SAP returns.
        /// </summary>
        public RFCParameterCollection Imports { get; }

        public RFCTableCollection Tables { get; }

        public void Execute()
        {
            Connection.EnsureOpen();
            _execute(this);
        }
    }
}
