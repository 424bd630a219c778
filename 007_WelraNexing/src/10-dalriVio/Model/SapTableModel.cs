/*
 * Holds a table's name, description and field list. The list starts empty rather than null.
 */
using System.Collections.Generic;

namespace dalriVio.Model
{
    public sealed class SapTableModel
    {
        public string Name { get; set; }

        public string Description { get; set; }



        public List<SapFieldModel> Fields { get; set; } = new List<SapFieldModel>();
    }
}
