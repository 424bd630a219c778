// Part of the stand-in for ERPConnect (a commercial SAP RFC client that is not served): a table of the in-memory SAP system.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace ERPConnect
{
    /// <summary>
    /// A table of the in-memory SAP system: its DDIC data and its rows (JSON objects FIELDNAME -> value).
    /// </summary>
    internal sealed class SapSystemTable
    {
        public string Name { get; set; }

        /// <summary>
        /// TRANSP, APPEND, INTTAB, ...; only TRANSP tables hold data.
        /// </summary>
        public string Class { get; set; }

        public string ShortText { get; set; }

        public List<SapSystemField> Fields { get; set; } = new List<SapSystemField>();

        public List<Dictionary<string, JsonElement>> Rows { get; set; } = new List<Dictionary<string, JsonElement>>();

        public SapSystemField FindField(string name)
        {
            return Fields.Find(f => string.Equals(f.FieldName, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The value of <paramref name="field"/> in <paramref name="row"/> as text ("" when the row leaves it out).
        /// </summary>
        public static string Text(Dictionary<string, JsonElement> row, SapSystemField field)
        {
            foreach (var pair in row)
            {
                if (string.Equals(pair.Key, field.FieldName, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Value.ValueKind == JsonValueKind.String ? pair.Value.GetString()
                         : pair.Value.ValueKind == JsonValueKind.Null ? string.Empty
                         : pair.Value.GetRawText();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The value of <paramref name="field"/> written into its width: numbers right-aligned (packed numbers with
        /// their decimals), everything else left-aligned; cut where longer.
        /// </summary>
        public static string Formatted(Dictionary<string, JsonElement> row, SapSystemField field, int width)
        {
            string text = Text(row, field).Trim();
            if (field.IsNumeric)
            {
                decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal number);
                text = field.IntType == "F" ? ((double)number).ToString("R", CultureInfo.InvariantCulture)
                     : number.ToString("F" + (field.IntType == "P" ? field.Decimals : 0), CultureInfo.InvariantCulture);
                text = text.PadLeft(width);
            }

            text = text.PadRight(width);
            return text.Length > width ? text.Substring(0, width) : text;
        }
    }
}
