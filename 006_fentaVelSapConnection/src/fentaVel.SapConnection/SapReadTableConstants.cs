/*
 * Holds string names for the read-table commands in two groups: a short Classic set and a larger
 * Rework set.
 */
namespace fentaVel.SapConnection
{
	public static class SapReadTableConstantsClassic
	{
        public const string Table = "QUERY_TABLE";
        public const string DataTable = "DATA";
	}
	
	/// <summary>
	/// Some names repeat across the two groups with equal values. Table and QueryTable are both
	/// QUERY_TABLE, and DataTable and Data are both DATA, so either constant yields the same
	/// string.
	/// </summary>
	public static class SapReadTableConstantsRework
	{
        public const string ActivationTypeI = "ACTIVATION_TYPE_I";
        public const string Ping = "PING";
        public const string Language = "LANGUAGE";
        public const string NoOrderBy = "NO_ORDER_BY";
        public const string NoExportFieldInfo = "NO_EXPORT_FIELD_INFO";
        public const string QueryTable = "QUERY_TABLE";
        public const string NoData = "NO_DATA";
        public const string RowCount = "ROWCOUNT";
        public const string StringLen = "STRING_LEN";
        public const string Unpack = "UNPACK";
        public const string XmlOut = "XML_OUT";
        public const string Version = "VERSION";
        public const string TableInf = "TABL_INF";
        public const string Options = "OPTIONS";
        public const string Fields = "FIELDS";
        public const string XmlFields = "XML_FIELDS";
        public const string Data = "DATA";
        public const string TablFields = "TABL_FIELDS";
	}
}
