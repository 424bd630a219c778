/*
 * Reads the live KNA1 structure over a connection opened with the helpers of
 * SapConnectionInfoConverterTests and maps the snapshot to a table model. It checks the model's
 * name, description, field order and per-field details. It then checks that the AsSapBasicTable
 * forms of the model and of the snapshot list the same field names.
 */
using System.Linq;
using dalriVio.Extensions;
using fentaVel.CommonServer.Logging;
using fentaVel.SapConnection.Extensions;
using fentaVel.SapConnection.SapCommands.Reading.ReadTableProperties;
using Xunit;

namespace fentaVel.Tests.WelraNexing
{
    public sealed class SapTableSnapshotToModelMapperTests
    {
        [Fact]
        public void TableReadFromSap_MapsToTableModel_AndToSapBasicTableWithItsFields()
        {
            var viewModel = SapConnectionInfoConverterTests.ApplicationServer("Down1oad!");
            using (var connection = SapConnectionInfoConverterTests.Open(viewModel))
            {
                // as the test app's structure test and test download join them
                var snapshot = ReadTablePropertiesCommandFactory
                    .Create(LoggingFactory.Instance[ELogger.SapConnection], connection, SapConnectionInfoConverterTests.Extended(viewModel))
                    .Retrieve("KNA1");

                var model = snapshot.Map();
                Assert.Equal("KNA1", model.Name);
                Assert.Equal("General Data in Customer Master", model.Description);
                Assert.Equal(new[] { "MANDT", "KUNNR", "LAND1", "NAME1", "ORT01", "ERDAT" }, model.Fields.Select(x => x.Name));
                // Fields[1] is KUNNR: Index is zero-based, and its offset of 3 is MANDT's length.
                var customer = model.Fields[1];
                Assert.Equal(("Customer", "CHAR", 10, true, 1, 3),
                    (customer.Description, customer.SapDataType, customer.Length, customer.IsKeyField, customer.Index, customer.Offset));
                // ERDAT, the sixth field, starts at 86, after NAME1 and ORT01 at 35 characters
                // each from offset 16.
                var created = model.Fields[5];
                Assert.Equal(("Created on", "DATS", 8, false, 5, 86),
                    (created.Description, created.SapDataType, created.Length, created.IsKeyField, created.Index, created.Offset));

                var basicTable = model.AsSapBasicTable();
                Assert.Equal("KNA1", basicTable.Name);
                Assert.Equal(model.Fields.Select(x => x.Name), basicTable.Fields);
                // The basic table built from the model must match the one built directly from the
                // snapshot, so both mapping paths agree.
                Assert.Equal(snapshot.AsSapBasicTable().Fields, basicTable.Fields);
            }
        }
    }
}
