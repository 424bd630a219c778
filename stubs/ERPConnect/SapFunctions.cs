// Part of the stand-in for ERPConnect (a commercial SAP RFC client that is not served): the function modules of the
// in-memory SAP system, each computing its result from the system's data.
// - RPY_TABLE_READ (TABLE_NAME) -> TABL_INF, TABL_FIELDS; ABAP exception NOT_FOUND for an unknown table.
// - CMO_GET_INSTNO, /SDF/CMO_GET_INSTNO -> EV_INSTNO.
// - the read function (any other name the system file lists, e.g. /SELDELOR/RFC_SAPCONNECTOR), classic and rework
//   parameters in one interface: PING = "X" answers at once; else QUERY_TABLE (ABAP exception TABLE_NOT_AVAILABLE
//   when unknown), TABL_INF/TABL_FIELDS unless NO_EXPORT_FIELD_INFO = "X", and unless NO_DATA = "X" the DATA rows:
//   the FIELDS asked for (all when none), fixed width, filtered by the WHERE text of the OPTIONS rows (joined),
//   ordered by key unless NO_ORDER_BY = "X", DISTINCT, ROWSKIPS skipped, at most ROWCOUNT rows (0: all).
//   The rework form (STRING_LEN set) writes floats in their output length and strings in STRING_LEN characters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace ERPConnect
{
    /// <summary>
    /// Creates and runs the function modules of the in-memory SAP system.
    /// </summary>
    internal static class SapFunctions
    {
        private const string RpyTableRead = "RPY_TABLE_READ";
        private const string InstallationNumber = "CMO_GET_INSTNO";
        private const string InstallationNumberSdf = "/SDF/CMO_GET_INSTNO";

        public static RFCFunction Create(string name, R3Connection connection, SapSystem system)
        {
            if (!system.HasFunction(name))
            {
                return null;
            }

            bool unicode = system.Unicode;
            switch (name)
            {
                case RpyTableRead:
                    // The LANGUAGE, DOCUTYPE, WITH_DOCU and ACTIVATION_TYPE_I exports are accepted
                    // but ignored in this stub, which returns the texts of its system file
                    // unchanged, whereas a real SAP system returns dictionary texts in the
                    // requested language.
                    return new RFCFunction(name, connection,
                        Exports("ACTIVATION_TYPE_I", "DOCUTYPE", "LANGUAGE", "WITH_DOCU", "TABLE_NAME"),
                        new RFCParameterCollection(TableInformation()),
                        new RFCTableCollection(TableFields(unicode)),
                        f => ReadTableProperties(f, system, Text(f.Exports["TABLE_NAME"]), "NOT_FOUND"));
                case InstallationNumber:
                case InstallationNumberSdf:
                    return new RFCFunction(name, connection, new RFCParameterCollection(),
                        new RFCParameterCollection(new RFCParameter("EV_INSTNO", string.Empty)),
                        new RFCTableCollection(),
                        f => f.Imports["EV_INSTNO"].ParamValue = system.InstallationNumber ?? string.Empty);
                default:
                    var exports = Exports("QUERY_TABLE", "DELIMITER", "NO_DATA", "DISTINCT", "FIX", "PING", "NO_ORDER_BY",
                        "NO_EXPORT_FIELD_INFO", "STRING_LEN", "UNPACK", "ACTIVATION_TYPE_I", "LANGUAGE").ToList();
                    exports.Add(new RFCParameter("ROWSKIPS", 0));
                    exports.Add(new RFCParameter("ROWCOUNT", 0));
                    return new RFCFunction(name, connection, new RFCParameterCollection(exports.ToArray()),
                        new RFCParameterCollection(TableInformation()),
                        new RFCTableCollection(
                            new RFCTable("FIELDS", unicode, ("FIELDNAME", 30, ""), ("OFFSET", 6, 0), ("LENGTH", 6, 0), ("TYPE", 1, ""), ("FIELDTEXT", 60, "")),
                            new RFCTable("OPTIONS", unicode, ("TEXT", 72, "")),
                            new RFCTable("DATA", unicode, ("WA", 512, "")),
                            TableFields(unicode)),
                        f => ReadTable(f, system));
            }
        }

        #region read function

        private static void ReadTable(RFCFunction function, SapSystem system)
        {
            if (IsSet(function.Exports["PING"]))
            {
                return;
            }

            SapSystemTable table = ReadTableProperties(function, system, Text(function.Exports["QUERY_TABLE"]), "TABLE_NOT_AVAILABLE", IsSet(function.Exports["NO_EXPORT_FIELD_INFO"]));
            if (IsSet(function.Exports["NO_DATA"]))
            {
                return;
            }

            if (!"TRANSP".Equals(table.Class, StringComparison.OrdinalIgnoreCase))
            {
                throw new ERPException("TABLE_WITHOUT_DATA", "TABLE_WITHOUT_DATA");
            }

            RFCTable fieldsTable = function.Tables["FIELDS"];
            List<SapSystemField> fields = fieldsTable.Select(r => table.FindField(Convert.ToString(r["FIELDNAME"]).Trim())
                                                                  ?? throw new ERPException("FIELD_NOT_VALID", "FIELD_NOT_VALID")).ToList();
            if (fields.Count == 0)
            {
                fields = table.Fields.Where(f => !string.IsNullOrWhiteSpace(f.IntType)).ToList();
            }

            bool rework = Text(function.Exports["STRING_LEN"]).Length > 0;
            int stringLength = rework ? int.Parse(Text(function.Exports["STRING_LEN"]), CultureInfo.InvariantCulture) : 0;
            int[] widths = fields.Select(f => f.DataWidth(rework, stringLength)).ToArray();

            fieldsTable.Clear();
            int offset = 0;
            for (int i = 0; i < fields.Count; i++)
            {
                RFCStructure row = fieldsTable.AddRow();
                row["FIELDNAME"] = fields[i].FieldName;
                row["OFFSET"] = offset;
                row["LENGTH"] = widths[i];
                row["TYPE"] = fields[i].IntType;
                row["FIELDTEXT"] = fields[i].DdText ?? string.Empty;
                offset += widths[i];
            }

            string where = string.Concat(function.Tables["OPTIONS"].Select(r => Convert.ToString(r[0])));
            Func<Dictionary<string, JsonElement>, bool> matches;
            try
            {
                matches = WhereClause.Parse(where, table);
            }
            catch (FormatException exception)
            {
                throw new ABAPRuntimeException($"SAPSQL_PARSE_ERROR: the WHERE condition '{where}' is not valid", exception.Message);
            }

            IEnumerable<Dictionary<string, JsonElement>> rows = table.Rows.Where(matches);
            if (!IsSet(function.Exports["NO_ORDER_BY"]))
            {
                List<SapSystemField> keys = table.Fields.Where(f => IsSet(f.KeyFlag)).ToList();
                rows = rows.OrderBy(r => string.Concat(keys.Select(k => SapSystemTable.Formatted(r, k, k.DataWidth(rework, stringLength)))), StringComparer.Ordinal);
            }

            string delimiter = IsSet(function.Exports["FIX"]) ? string.Empty : Text(function.Exports["DELIMITER"]);
            IEnumerable<string> records = rows.Select(r => string.Join(delimiter, fields.Select((f, i) => SapSystemTable.Formatted(r, f, widths[i]))));
            if (IsSet(function.Exports["DISTINCT"]))
            {
                records = records.Distinct();
            }

            records = records.Skip(Number(function.Exports["ROWSKIPS"]));
            int rowCount = Number(function.Exports["ROWCOUNT"]);
            if (rowCount > 0)
            {
                records = records.Take(rowCount);
            }

            RFCTable data = function.Tables["DATA"];
            data.Clear();
            foreach (string record in records)
            {
                data.AddRow()[0] = record;
            }
        }

        #endregion

        #region table properties

        private static SapSystemTable ReadTableProperties(RFCFunction function, SapSystem system, string tableName, string notFound, bool noFieldInfo = false)
        {
            SapSystemTable table = system.FindTable(tableName.Trim()) ?? throw new ERPException(notFound, notFound);
            if (noFieldInfo)
            {
                return table;
            }

            RFCStructure information = function.Imports["TABL_INF"].ToStructure();
            information["TABNAME"] = table.Name;
            information["TABLCLASS"] = table.Class ?? string.Empty;
            information["SHORTTEXT"] = table.ShortText ?? string.Empty;

            RFCTable fields = function.Tables["TABL_FIELDS"];
            fields.Clear();
            foreach (SapSystemField field in table.Fields)
            {
                RFCStructure row = fields.AddRow();
                row["FIELDNAME"] = field.FieldName;
                row["DDTEXT"] = field.DdText ?? string.Empty;
                row["INTTYPE"] = field.IntType ?? string.Empty;
                row["DATATYPE"] = field.DataType ?? string.Empty;
                row["LENGTH"] = field.Length;
                row["OUTPUTLEN"] = field.OutputLen;
                row["DECIMALS"] = field.Decimals;
                row["KEYFLAG"] = field.KeyFlag ?? string.Empty;
            }

            return table;
        }

        private static RFCParameter TableInformation()
        {
            return new RFCParameter("TABL_INF", new RFCStructure(new[] { "TABNAME", "TABLCLASS", "SHORTTEXT" }, new object[] { "", "", "" }));
        }

        private static RFCTable TableFields(bool unicode)
        {
            return new RFCTable("TABL_FIELDS", unicode, ("FIELDNAME", 30, ""), ("DDTEXT", 60, ""), ("INTTYPE", 1, ""), ("DATATYPE", 4, ""),
                ("LENGTH", 6, 0), ("OUTPUTLEN", 6, 0), ("DECIMALS", 6, 0), ("KEYFLAG", 1, ""));
        }

        #endregion

        #region parameters

        private static RFCParameterCollection Exports(params string[] names)
        {
            return new RFCParameterCollection(names.Select(n => new RFCParameter(n, string.Empty)).ToArray());
        }

        private static string Text(RFCParameter parameter)
        {
            return Convert.ToString(parameter.ParamValue, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        private static int Number(RFCParameter parameter)
        {
            string text = Text(parameter).Trim();
            return text.Length == 0 ? 0 : int.Parse(text, CultureInfo.InvariantCulture);
        }

        private static bool IsSet(RFCParameter parameter)
        {
            return IsSet(Text(parameter));
        }

        private static bool IsSet(string flag)
        {
            return "X".Equals((flag ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
