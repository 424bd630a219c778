/*
 * Lets code call AsTable directly on a table snapshot. SapTableConverter does all the work,
 * including the null check and the key-field filtering.
 */
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.SapData.Helper;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData.Extensions {
    public static class SapTableConverterExtension {
        public static ITable AsTable(this ISapTableSnapshot sapTable, bool onlyKeyFields) {
            return SapTableConverter.AsTable(sapTable, onlyKeyFields);
        }
    }
}
