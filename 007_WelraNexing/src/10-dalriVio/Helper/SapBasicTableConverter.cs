/*
 * Builds a basic table that has the model's name and the names of its fields, in the model's
 * order. Descriptions, types, lengths and key flags are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.SapConnection.Model;
using dalriVio.Model;

namespace dalriVio.Helper
{
    public static class SapBasicTableConverter
    {
        public static SapBasicTable AsSapBasicTable(SapTableModel model)
        {
            var basicTable = new SapBasicTable {Name = model.Name};
            basicTable.Fields.AddRange(model.Fields.Select(x => x.Name));
            

            return basicTable;
        }
    }
}
