/*
 * Turns a SAP table snapshot into a package-management table whose name and alias are the
 * snapshot's name and whose entries are the field names.
 */
using System;
using System.Linq;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData.Helper {
    public static class SapTableConverter {
        public static ITable AsTable(ISapTableSnapshot sapTable, bool onlyKeyFields) {
            if (sapTable == null) {
                throw new ArgumentException(nameof(sapTable));
            }

            var table = PackageManagementFactory.Table();
            table.Name = sapTable.Name;
            table.Alias = table.Name;

            // Field names keep the snapshot's order. With onlyKeyFields set, a table without key
            // fields passes an empty list to Add.
            table.Add(onlyKeyFields ? sapTable.Fields.Where(x => x.IsKeyField).Select(x => x.Name).ToList() : sapTable.Fields.Select(x => x.Name).ToList());

            return table;
        }
    }
}
