// Stand-in for ERPConnect.RFCParameterCollection (ERPConnect, a commercial SAP RFC client, is not served).
// An unknown parameter name throws KeyNotFoundException.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ERPConnect
{
    /// <summary>
    /// The import or export parameters of an RFC function.
    /// </summary>
    public sealed class RFCParameterCollection : IEnumerable<RFCParameter>
    {
        private readonly List<RFCParameter> _parameters = new List<RFCParameter>();

        internal RFCParameterCollection(params RFCParameter[] parameters)
        {
            _parameters.AddRange(parameters);
        }

        public RFCParameter this[string name] =>
            _parameters.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new KeyNotFoundException($"Parameter '{name}' not found");

        public int Count => _parameters.Count;

        public IEnumerator<RFCParameter> GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
