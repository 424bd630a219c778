/*
 * Typed row for SapConnectionEntriesDataTable that exposes each column as a string property. The
 * constructor casts Table to SapConnectionEntriesDataTable, so rows must come from that table's
 * NewRowFromBuilder; a row from any other table fails the cast. Getters reach the columns through
 * the table's column properties. For every column except Number, a DBNull value reads back as an
 * empty string instead of throwing.
 */
using System.Data;

namespace prilaTor.Helper.Sap.Models
{
    public sealed class SapConnectionEntriesDataRow : DataRow
    {
        private readonly SapConnectionEntriesDataTable _tableEntries;

        internal SapConnectionEntriesDataRow(DataRowBuilder dataRowBuilder)
            : base(dataRowBuilder)
        {
            // Only the table is cached; its column properties are read on each access, so they
            // follow InitVars after a Clone.
            _tableEntries = (SapConnectionEntriesDataTable)Table;
        }

        public string Number
        {
            // Number has no null check: the table makes the column non-null, and casting DBNull to
            // string would throw InvalidCastException.
            get { return (string)this[_tableEntries.NumberColumn]; }
            // Number is the table's primary key, so assigning a value that another attached row
            // already holds raises a ConstraintException.
            set { this[_tableEntries.NumberColumn] = value; }
        }

        public string Description
        {
            get
            {
                // Each optional getter follows this pattern, returning string.Empty for DBNull so
                // callers of these properties never receive DBNull.
                if (!IsDescriptionNull())
                    return (string)this[_tableEntries.DescriptionColumn];
                else
                    return string.Empty;
            }
            set { this[_tableEntries.DescriptionColumn] = value; }
        }

        public string ApplicationServer
        {
            get
            {
                if (!IsApplicationServerNull())
                    return (string)this[_tableEntries.ApplicationServerColumn];
                else
                    return string.Empty;
            }
            set { this[_tableEntries.ApplicationServerColumn] = value; }
        }

        public string SystemNumber
        {
            get
            {
                if (!IsSystemNumberNull())
                    return (string)this[_tableEntries.SystemNumberColumn];
                else
                    return string.Empty;
            }
            set { this[_tableEntries.SystemNumberColumn] = value; }
        }

        public string MessageServer
        {
            get
            {
                if (!IsMessageServerNull())
                    return (string)this[_tableEntries.MessageServerColumn];
                else
                    return string.Empty;
            }
            set { this[_tableEntries.MessageServerColumn] = value; }
        }

        public string Group
        {
            get
            {
                if (!IsGroupNull())
                    return (string)this[_tableEntries.GroupColumn];
                else
                    return string.Empty;
            }
            set { this[_tableEntries.GroupColumn] = value; }
        }

        /// <summary>
        /// The property is named SID, while its null check is IsSidNull and the table exposes the
        /// column as SidColumn.
        /// </summary>
        public string SID
        {
            get
            {
                if (!IsSidNull())
                    return (string)this[_tableEntries.SidColumn];
                else
                    return string.Empty;
            }
            set { this[_tableEntries.SidColumn] = value; }
        }

        public string RouterString
        {
            get
            {
                if (!IsRouterStringNull())
                    return (string)this[_tableEntries.RouterStringColumn];
                else
                    return string.Empty;
            }
            set { this[_tableEntries.RouterStringColumn] = value; }
        }

        public string Origin
        {
            get
            {
                if (!IsOriginNull())
                    return (string)this[_tableEntries.OriginColumn];
                else
                    return string.Empty;
            }
            set { this[_tableEntries.OriginColumn] = value; }
        }

        /// <summary>
        /// Each helper tests one column with DataRow.IsNull, which is true when the stored value is
        /// DBNull.
        /// </summary>
        private bool IsOriginNull() => IsNull(_tableEntries.OriginColumn);

        private bool IsDescriptionNull() => IsNull(_tableEntries.DescriptionColumn);

        private bool IsApplicationServerNull() => IsNull(_tableEntries.ApplicationServerColumn);

        private bool IsSystemNumberNull() => IsNull(_tableEntries.SystemNumberColumn);

        private bool IsMessageServerNull() => IsNull(_tableEntries.MessageServerColumn);

        private bool IsGroupNull() => IsNull(_tableEntries.GroupColumn);

        private bool IsSidNull() => IsNull(_tableEntries.SidColumn);

        private bool IsRouterStringNull() => IsNull(_tableEntries.RouterStringColumn);
    }
}
