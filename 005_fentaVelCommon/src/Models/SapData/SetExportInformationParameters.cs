/*
 * Immutable bundle passed when setting export information: a connection snapshot, a table snapshot
 * and read-table export settings. All three are set only in the constructor, and ToString prints
 * each one through its own string form.
 */
using fentaVel.Common.Extensions;
using fentaVel.Common.Models.SapConnection.Interfaces;
using fentaVel.Common.Models.SapData.Interfaces;

namespace fentaVel.Common.Models.SapData {
    public sealed class SetExportInformationParameters {

        public SetExportInformationParameters(IConnectionSnapshot connection, ISapTableSnapshot sapTable, ReadTableExportSettings readTableExportSettings) {
            Connection = connection;
            SapTable = sapTable;
            ReadTableExportSettings = readTableExportSettings;
        }

        public IConnectionSnapshot Connection { get; }
        public ISapTableSnapshot SapTable { get; }
        public ReadTableExportSettings ReadTableExportSettings { get; }

        public override string ToString() {
            return $"{nameof(SetExportInformationParameters)}[" +
                   $"{nameof(Connection)}={Connection}," +
                   $"{nameof(SapTable)}={SapTable}," +
                   $"{nameof(ReadTableExportSettings)}={ReadTableExportSettings}]";
        }
    }
}
