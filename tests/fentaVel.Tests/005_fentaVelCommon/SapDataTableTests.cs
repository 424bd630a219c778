/*
 * Builds the mutable T001 table with three character fields and checks what its snapshot yields:
 * the package table from SapTableConverter.AsTable, the key fields without MANDT, the record
 * length and reduced copies from SapTableHelper. The second test changes one thing at a time and
 * checks the error code ToImmutable throws.
 */
using System;
using System.Linq;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Models.SapData.Helper;
using fentaVel.Common.Models.SapData.Interfaces;
using Xunit;

namespace fentaVel.Tests.Common
{
    public sealed class SapDataTableTests
    {
        /// <summary>
        /// Offset and length are written to both the plain and the crypted layout.
        /// </summary>
        private static ISapField Field(string name, bool isKey, int offset, int length)
        {
            var field = SapDataFactory.Field();
            field.Name = name;
            field.Description = name + " text";
            field.SapIntType = "C";
            field.SapDataType = "CHAR";
            field.IsKeyField = isKey;
            field.Offset = offset;
            field.Length = length;
            field.CryptedOffset = offset;
            field.CryptedLength = length;
            return field;
        }

        /// <summary>
        /// The offsets follow on each other, 0, 3 and 7, and the last field ends at 7 + 25 = 32.
        /// </summary>
        private static ISapTable Table()
        {
            var table = SapDataFactory.Table();
            table.Name = "T001";
            table.Description = "Company codes";
            table.Add(Field("MANDT", true, 0, 3));
            table.Add(Field("BUKRS", true, 3, 4));
            table.Add(Field("BUTXT", false, 7, 25));
            return table;
        }

        [Fact]
        public void SapTableConverter_AsTable_GivesAPackageTableWithTheTablesFields()
        {
            var sapTable = Table().ToImmutable();

            var all = SapTableConverter.AsTable(sapTable, onlyKeyFields: false);
            Assert.Equal("T001", all.Name);
            Assert.Equal("T001", all.Alias);
            Assert.Equal(new[] { "MANDT", "BUKRS", "BUTXT" }, all.Fields);

            Assert.Equal(new[] { "MANDT", "BUKRS" }, sapTable.AsTable(onlyKeyFields: true).Fields);
            // The key fields stay, but MANDT drops out of the exportable key list, leaving BUKRS.
            Assert.Equal(new[] { "BUKRS" }, sapTable.ExportableKeyFieldsWithoutMandant.Select(x => x.Name));

            // 32 is the sum of the field lengths 3 + 4 + 25, matching the end of the last field.
            Assert.Equal(32, SapTableHelper.RecordLength(sapTable, isPseudonymisation: false));
            // Names match regardless of case and the result follows the order of the requested
            // names, not the table's; the reduced table gets a new ObjectId.
            var reduced = SapTableHelper.ReduceFields(sapTable, new[] { "butxt", "MANDT" });
            Assert.NotEqual(sapTable.ObjectId, reduced.ObjectId);
            Assert.Equal(new[] { "BUTXT", "MANDT" }, reduced.Fields.Select(x => x.Name));
            // A name the table lacks throws instead of being skipped.
            Assert.Throws<InvalidOperationException>(() => SapTableHelper.ReduceFields(sapTable, new[] { "LAND1" }));
        }

        [Fact]
        public void SapTable_ToImmutable_RefusesWhatItsValidatorsRefuse()
        {
            var table = Table();
            // A second BUKRS, even as a non-key field at a new offset, makes the names not unique.
            table.Add(Field("BUKRS", false, 32, 4));
            Assert.Equal(ExceptionErrorCodes.SapDataModelTableFieldNameNotUnique, Assert.Throws<ExporterException>(() => table.ToImmutable()).ErrorCode);

            table = Table();
            table.Name = " ";
            Assert.Equal(ExceptionErrorCodes.SapDataModelTableNameNullOrWhitespace, Assert.Throws<ExporterException>(() => table.ToImmutable()).ErrorCode);

            table = Table();
            table.RemoveAllFields();
            Assert.Equal(ExceptionErrorCodes.SapDataModelTableNoFields, Assert.Throws<ExporterException>(() => table.ToImmutable()).ErrorCode);

            var field = Field("BUKRS", true, 3, 4);
            field.Length = -1;
            Assert.Equal(ExceptionErrorCodes.SapDataModelFieldLengthNotZeroOrPositive, Assert.Throws<ExporterException>(() => field.ToImmutable()).ErrorCode);
        }
    }
}
