/*
 * Strongly typed DataTable named LogonPadEntries with nine string columns, where Number is the
 * unique, non-null primary key. The constructor builds the schema inside BeginInit/EndInit through
 * InitClass, which creates the columns and keeps references to them in the column properties.
 * SapConnectionEntriesDataRow reads those properties on every access. NewRowFromBuilder and
 * GetRowType make the table produce SapConnectionEntriesDataRow instances, and Clone rebinds the
 * properties to the copy's own columns.
 */
using System.Collections;
using System.Data;

namespace prilaTor.Helper.Sap.Models
{
    public sealed class SapConnectionEntriesDataTable : DataTable, IEnumerable
    {
        public SapConnectionEntriesDataTable()
        {
            TableName = "LogonPadEntries";
            BeginInit();
            InitClass();
            EndInit();
        }

        public DataColumn NumberColumn { get; private set; }

        public DataColumn DescriptionColumn { get; private set; }

        public DataColumn ApplicationServerColumn { get; private set; }

        public DataColumn SystemNumberColumn { get; private set; }

        public DataColumn MessageServerColumn { get; private set; }

        public DataColumn GroupColumn { get; private set; }

        public DataColumn SidColumn { get; private set; }

        public DataColumn RouterStringColumn { get; private set; }

        public DataColumn OriginColumn { get; private set; }

        /// <summary>
        /// Lets a foreach over the table iterate Rows directly; items arrive as object and need a
        /// cast to SapConnectionEntriesDataRow.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Rows.GetEnumerator();
        }

        public override DataTable Clone()
        {
            // InitVars then looks the columns up by name on the clone, so its properties refer to
            // its own columns rather than the source table's.
            var clonedTable = (SapConnectionEntriesDataTable)base.Clone();
            clonedTable.InitVars();
            return clonedTable;
        }

        public SapConnectionEntriesDataRow NewLogonPadEntriesRow()
        {
            // NewRow goes through NewRowFromBuilder below, so the cast holds; the row stays
            // detached until it is added to Rows.
            return (SapConnectionEntriesDataRow)NewRow();
        }

        /// <summary>
        /// These names must match those given in InitClass; Columns[name] returns null for an
        /// unknown name, which leaves the property null.
        /// </summary>
        private void InitVars()
        {
            this.NumberColumn = base.Columns["Number"];
            this.DescriptionColumn = base.Columns["Description"];
            this.ApplicationServerColumn = base.Columns["ApplicationServer"];
            this.SystemNumberColumn = base.Columns["SystemNumber"];
            this.MessageServerColumn = base.Columns["MessageServer"];
            this.GroupColumn = base.Columns["Group"];
            this.SidColumn = base.Columns["SID"];
            this.RouterStringColumn = base.Columns["RouterString"];
            this.OriginColumn = base.Columns["Origin"];
        }

        private void InitClass()
        {
            this.NumberColumn = new DataColumn("Number", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.NumberColumn);
            this.DescriptionColumn = new DataColumn("Description", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.DescriptionColumn);
            this.ApplicationServerColumn = new DataColumn("ApplicationServer", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.ApplicationServerColumn);
            this.SystemNumberColumn = new DataColumn("SystemNumber", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.SystemNumberColumn);
            this.MessageServerColumn = new DataColumn("MessageServer", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.MessageServerColumn);
            this.GroupColumn = new DataColumn("Group", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.GroupColumn);
            this.SidColumn = new DataColumn("SID", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.SidColumn);
            this.RouterStringColumn = new DataColumn("RouterString", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.RouterStringColumn);
            this.OriginColumn = new DataColumn("Origin", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.OriginColumn);

            // The final true marks this constraint as the primary key. Together with AllowDBNull
            // false, this means a row must get a Number before it is added.
            this.Constraints.Add(new UniqueConstraint("LogonPadEntriesKey1", new[] { this.NumberColumn }, true));
            this.NumberColumn.AllowDBNull = false;
            this.NumberColumn.Unique = true;
            // Because these defaults are string.Empty, new rows start with empty text rather than
            // DBNull in every column except Number.
            DescriptionColumn.DefaultValue = string.Empty;
            ApplicationServerColumn.DefaultValue = string.Empty;
            SystemNumberColumn.DefaultValue = string.Empty;
            MessageServerColumn.DefaultValue = string.Empty;
            GroupColumn.DefaultValue = string.Empty;
            SidColumn.DefaultValue = string.Empty;
            RouterStringColumn.DefaultValue = string.Empty;
            OriginColumn.DefaultValue = string.Empty;
        }

        /// <summary>
        /// NewRow calls this to build each row, and GetRowType reports the same type for the row
        /// arrays the table allocates.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SapConnectionEntriesDataRow(builder);
        }

        protected override global::System.Type GetRowType()
        {
            return typeof(SapConnectionEntriesDataRow);
        }
    }
}
