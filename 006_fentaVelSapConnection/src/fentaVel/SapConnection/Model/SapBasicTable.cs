/*
 * Holds a table name and its field names; the field list starts empty and is filled in place.
 */
using System.Collections.Generic;

namespace fentaVel.SapConnection.Model
{
    public sealed class SapBasicTable
    {
        #region Name

        public string Name { get; set; }

        #endregion

        #region Fields

        public List<string> Fields { get; } = new List<string>();

        #endregion
    }
}
