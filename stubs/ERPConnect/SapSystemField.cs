// Part of the stand-in for ERPConnect (a commercial SAP RFC client that is not served): a field of a table of the in-memory SAP system.
namespace ERPConnect
{
    /// <summary>
    /// A field of a table (JSON keys as in the DDIC: FIELDNAME, DDTEXT, INTTYPE, DATATYPE, LENGTH, OUTPUTLEN, DECIMALS, KEYFLAG).
    /// </summary>
    internal sealed class SapSystemField
    {
        public string FieldName { get; set; }

        public string DdText { get; set; }

        public string IntType { get; set; }

        public string DataType { get; set; }

        public int Length { get; set; }

        public int OutputLen { get; set; }

        public int Decimals { get; set; }

        public string KeyFlag { get; set; }

        /// <summary>
        /// Numbers are compared as numbers and written right-aligned.
        /// </summary>
        public bool IsNumeric => IntType == "P" || IntType == "I" || IntType == "F" || IntType == "b" || IntType == "s";

        /// <summary>
        /// The width of the field in a DATA record: packed numbers get sign and decimal point, RAW its output length;
        /// the rework form writes floats in their output length and strings in STRING_LEN characters.
        /// </summary>
        public int DataWidth(bool rework, int stringLength)
        {
            switch (IntType)
            {
                case "P":
                    return Length + 2;
                case "X" when DataType == "RAW":
                    return OutputLen;
                case "F" when rework:
                    return OutputLen;
                case "g" when rework && DataType == "STRG":
                case "y" when rework && DataType == "RSTR":
                    return stringLength;
                default:
                    return Length;
            }
        }
    }
}
