/*
 * Target formats, each marked for data-contract serialization through EnumMember and given display
 * text through Description.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace fentaVel.Common.Models
{
    public enum ETargetFormat
    {
        /// <summary>
        /// Each member has an explicit number, so inserting or reordering members keeps every
        /// stored integer value the same.
        /// </summary>
        [EnumMember]
        [Description("ACL™ Analytics")]
        Acl = 0,
        [EnumMember]
        [Description("ACL™ AX Server")]
        AuditExchange = 1,
        [EnumMember]
        [Description("CSV")]
        Csv = 2,
        [EnumMember]
        [Description("SQL Server")]
        MsSql = 3,
        [EnumMember]
        [Description("SQLite")]
        Sqlite = 4,
    }
}
