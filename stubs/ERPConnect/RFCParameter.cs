// Stand-in for ERPConnect.RFCParameter (ERPConnect, a commercial SAP RFC client, is not served).
// An import or export parameter of a function: a plain value, or a structure (ToStructure).
using System;

namespace ERPConnect
{
    /// <summary>
    /// A scalar or structured parameter of an RFC function.
    /// </summary>
    public sealed class RFCParameter
    {
        private readonly RFCStructure _structure;

        internal RFCParameter(string name, object value)
        {
            Name = name;
            ParamValue = value;
        }

        internal RFCParameter(string name, RFCStructure structure)
        {
            Name = name;
            _structure = structure;
            ParamValue = structure;
        }

        public string Name { get; }

        public object ParamValue { get; set; }

        public RFCStructure ToStructure()
        {
            return _structure ?? throw new InvalidCastException($"Parameter '{Name}' is not a structure");
        }
    }
}
