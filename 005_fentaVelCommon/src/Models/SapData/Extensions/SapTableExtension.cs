/*
 * Lets code call ReduceFields directly on a table snapshot. SapTableHelper does the copying, the
 * name matching and the throwing.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.SapData.Helper;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData.Extensions {
    public static class SapTableExtension {
        public static ISapTableSnapshot ReduceFields(this ISapTableSnapshot sapTable, IList<string> fields) {
            return SapTableHelper.ReduceFields(sapTable, fields);
        }
    }
}
