/*
 * Turns a flat text filter such as "A = 1 AND ( B LIKE 'x%' OR C IN (1, 2) )" into a condition
 * tree. ConvertStringToQuery first cuts the text into a token list of conditions, parentheses and
 * AND/OR words. It then replays that list as calls on a QueryStructureBuilder, whose GetResult
 * gives the tree. Each private helper parses one condition kind (comparison, BETWEEN or IN),
 * checks that the field name has no space and passes the parts to the builder. Malformed text
 * raises a plain Exception whose message ends with the offending text.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;

namespace fentaVel.Common.Queries
{
    public static class QueryConverter
    {
        public static ICondition ConvertStringToQuery(string queryString, bool escapeAndQuoteValues)
        {
            // Line breaks are removed without putting a space in their place, so text that runs
            // across lines must still have the spaces around AND, OR and the operators.
            queryString = queryString.Replace("\r", "").Replace("\n", "");
            // Splitting is case-sensitive and needs exactly one space on each side, so "and" or a
            // double space is not read as a connective. The AND inside a BETWEEN is split here too
            // and is joined again below.
            var slice1 = queryString.Split(new[] {" AND "}, StringSplitOptions.None);
            var liste = new List<string>();
            for (var sliceIndex = 0; sliceIndex < slice1.Length; ++sliceIndex)
            {
                var str1 = slice1[sliceIndex];
                // Within each AND piece, the OR pieces are emitted with an "OR" token between
                // them, so the token list keeps the connectives in their original order.
                var slice2 = str1.Split(new[] {" OR "}, StringSplitOptions.None);
                if (slice2.Length < 2)
                {
                    AddToListAndCheckForParenthesis(liste, str1);
                }
                else
                {
                    for (var index = 0; index < slice2.Length; ++index)
                    {
                        AddToListAndCheckForParenthesis(liste, slice2[index]);
                        if (index < slice2.Length - 1)
                        {
                            liste.Add("OR");
                        }
                    }
                }

                if (sliceIndex < slice1.Length - 1)
                {
                    liste.Add("AND");
                }
            }

            // The builder requires conditions and connectives to alternate and brackets to
            // balance, and it throws its own exceptions when they do not.
            var queryStructureBuilder = new QueryStructureBuilder(escapeAndQuoteValues);
            for (var index = 0; index < liste.Count; ++index)
            {
                var item = liste[index];
                if (item.Equals("("))
                {
                    queryStructureBuilder.AddKlammerAuf();
                }
                else if (item.Equals(")"))
                {
                    queryStructureBuilder.AddKlammerZu();
                }
                else if (item.Equals("AND"))
                {
                    queryStructureBuilder.Add(ELogicalOperatorType.And);
                }
                else if (item.Equals("OR"))
                {
                    queryStructureBuilder.Add(ELogicalOperatorType.Or);
                }
                else if (item.Contains(" IN "))
                {
                    // The tokenizer split the IN list's closing parenthesis into its own ")"
                    // token, so that token must come next; it is glued back and skipped. For
                    // example, "C IN (1, 2" followed by ")" becomes "C IN (1, 2 )".
                    if (index + 1 >= liste.Count || !liste[index + 1].Equals(")"))
                    {
                        throw new Exception("Klammerfehler bei IN-Bedingung: " + item);
                    }

                    item += " )";
                    ++index;
                    AddConditionInTo(queryStructureBuilder, item);
                }
                else if (item.Contains(" BETWEEN "))
                {
                    // "F BETWEEN 1 AND 5" was cut into "F BETWEEN 1", "AND" and "5"; the two
                    // following tokens are joined back into one condition and skipped.
                    if (index + 2 >= liste.Count || !liste[index + 1].Equals("AND"))
                    {
                        throw new Exception("Syntaxfehler bei Bedingung: " + item);
                    }

                    item = item + " AND " + liste[index + 2];
                    index += 2;
                    AddConditionBetweenTo(queryStructureBuilder, item);
                }
                else
                {
                    // Anything else must be a single comparison; a lone value such as "5" also
                    // ends up here and is rejected by AddConditionTo.
                    AddConditionTo(queryStructureBuilder, item);
                }
            }

            return queryStructureBuilder.GetResult();
        }

        /// <summary>
        /// Picks the operator by the first matching spaced symbol in a fixed order, splits on it
        /// and requires exactly one field and one value. " NOT LIKE " must be tested before " LIKE
        /// ", because it contains it. The value is trimmed but otherwise passed on as written,
        /// quotes included.
        /// </summary>
        private static void AddConditionTo(QueryStructureBuilder queryStructureBuilder, string condition)
        {
            EOperatorType eoperatorType;
            string[] strArray;
            if (condition.Contains(" = "))
            {
                eoperatorType = EOperatorType.Equal;
                strArray = condition.Split(new[] {" = "}, StringSplitOptions.None);
            }
            else if (condition.Contains(" NOT LIKE "))
            {
                eoperatorType = EOperatorType.NotLike;
                strArray = condition.Split(new[] {" NOT LIKE "}, StringSplitOptions.None);
            }
            else if (condition.Contains(" LIKE "))
            {
                eoperatorType = EOperatorType.Like;
                strArray = condition.Split(new[] {" LIKE "}, StringSplitOptions.None);
            }
            else if (condition.Contains(" > "))
            {
                eoperatorType = EOperatorType.Greater;
                strArray = condition.Split(new[] {" > "}, StringSplitOptions.None);
            }
            else if (condition.Contains(" >= ") || condition.Contains(" => "))
            {
                eoperatorType = EOperatorType.GreaterEqual;
                strArray = condition.Split(new[] {" >= ", " => "}, StringSplitOptions.None);
            }
            else if (condition.Contains(" < "))
            {
                eoperatorType = EOperatorType.Less;
                strArray = condition.Split(new[] {" < "}, StringSplitOptions.None);
            }
            else if (condition.Contains(" <= ") || condition.Contains(" =< "))
            {
                eoperatorType = EOperatorType.LessEqual;
                strArray = condition.Split(new[] {" <= ", " =< "}, StringSplitOptions.None);
            }
            else
            {
                if (!condition.Contains(" <> ") && !condition.Contains(" >< "))
                {
                    throw new Exception("Formatfehler bei Bedingung: " + condition);
                }

                eoperatorType = EOperatorType.NotEqual;
                strArray = condition.Split(new[] {" <> ", " >< "}, StringSplitOptions.None);
            }

            // A value that itself contains the operator, such as "A = b = c", splits into three
            // parts and is rejected.
            if (strArray.Length == 2)
            {
                var field = strArray[0].Trim();
                var str2 = strArray[1].Trim();
                if (!CheckField(field))
                {
                    throw new Exception("Kein gültiger Feldbezeichner: " + condition);
                }

                queryStructureBuilder.Add(field, eoperatorType, str2);
            }
            else
            {
                throw new Exception("Formatfehler bei Bedingung: " + condition);
            }
        }

        /// <summary>
        /// Requires a field without spaces and exactly two bounds. Each bound goes through
        /// CheckValueToEncapsulate, which strips its quotes, and that check's error message is
        /// completed with the whole condition text.
        /// </summary>
        private static void AddConditionBetweenTo(QueryStructureBuilder queryStructureBuilder, string item)
        {
            var strArray1 = item.Split(new[] {" BETWEEN "}, StringSplitOptions.RemoveEmptyEntries);
            if (strArray1.Length != 2)
            {
                throw new Exception("Syntaxfehler bei Bedingung: " + item);
            }

            var field = strArray1[0].Trim();
            if (!CheckField(field))
            {
                throw new Exception("Kein gültiger Feldbezeichner: " + item);
            }

            var strArray2 = strArray1[1].Split(new[] {" AND "}, StringSplitOptions.RemoveEmptyEntries);
            if (strArray2.Length != 2)
            {
                throw new Exception("Syntaxfehler bei Bedingung: " + item);
            }

            var value1 = strArray2[0].Trim();
            var value2 = strArray2[1].Trim();
            try
            {
                CheckValueToEncapsulate(ref value1);
                CheckValueToEncapsulate(ref value2);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + item);
            }

            queryStructureBuilder.Add(field, value1, value2);
        }

        /// <summary>
        /// Parses "field IN ( v1, v2 )": the list must be wrapped in parentheses, with items
        /// separated by a comma plus a space. Each item is unquoted by CheckValueToEncapsulate, and
        /// the items must agree: "('a', 'b')" passes, but "('a', 2)" is rejected. Empty parentheses
        /// give an empty value list.
        /// </summary>
        private static void AddConditionInTo(QueryStructureBuilder queryStructureBuilder, string item)
        {
            var strArray1 = item.Split(new[] {" IN "}, StringSplitOptions.RemoveEmptyEntries);
            if (strArray1.Length != 2)
            {
                throw new Exception("Syntaxfehler bei Bedingung: " + item);
            }

            var field = strArray1[0].Trim();
            if (!CheckField(field))
            {
                throw new Exception("Kein gültiger Feldbezeichner: " + item);
            }

            var list = new List<string>();
            var str1 = strArray1[1].Trim();
            if (!str1.StartsWith("(", StringComparison.Ordinal) || !str1.EndsWith(")", StringComparison.Ordinal))
            {
                throw new Exception("Klammerfehler bei IN-Bedingung: " + item);
            }

            var str2 = str1.Substring(1, str1.Length - 2).Trim();
            // flag2 marks the first item, and flag1 keeps whether that item was quoted; each later
            // item is compared with it.
            var flag1 = true;
            var flag2 = true;
            foreach (var str3 in str2.Split(new[] {", "}, StringSplitOptions.RemoveEmptyEntries))
            {
                var str4 = str3.Trim();
                try
                {
                    var flag3 = CheckValueToEncapsulate(ref str4);
                    if (flag2)
                    {
                        flag1 = flag3;
                        flag2 = false;
                    }
                    else if (flag3 != flag1)
                    {
                        throw new Exception("Syntaxfehler bei Valuewert: " + item);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message + item);
                }

                list.Add(str4);
            }

            queryStructureBuilder.Add(field, list);
        }

        /// <summary>
        /// A field name is accepted when it contains no space; no other character is checked.
        /// </summary>
        private static bool CheckField(string field)
        {
            return !field.Contains(" ");
        }

        /// <summary>
        /// Returns whether the value was quoted and unquotes it in place. Text that double.TryParse
        /// accepts in the current culture returns false unchanged. 'abc' becomes abc and returns
        /// true, unless a quote remains inside after stripping. A bare word with no quote and no
        /// space returns false. Anything else, such as 'abc without its closing quote or two words,
        /// throws. Messages end in ": " so that callers can append the condition.
        /// </summary>
        private static bool CheckValueToEncapsulate(ref string value)
        {
            double result;
            if (double.TryParse(value, out result))
            {
                return false;
            }

            var flag1 = value.StartsWith("'", StringComparison.InvariantCultureIgnoreCase);
            var flag2 = value.EndsWith("'", StringComparison.InvariantCultureIgnoreCase);
            if (flag1 & flag2)
            {
                value = value.Substring(1, value.Length - 2);
                if (value.Contains("'"))
                {
                    throw new Exception("Unzulässiges Zeichen ' bei Valuewert: ");
                }

                return true;
            }

            if (!flag1 && !flag2 && !value.Contains(" "))
            {
                return false;
            }

            throw new Exception("Syntaxfehler bei Valuewert: ");
        }

        /// <summary>
        /// Peels off at most one leading "(" and one trailing ")" per call and recurses on the
        /// rest. So "((A = 1" yields "(", "(", "A = 1", and "B = 2))" yields "B = 2", ")", ")".
        /// </summary>
        private static void AddToListAndCheckForParenthesis(ICollection<string> list, string item)
        {
            var flag1 = false;
            var flag2 = false;
            var str = item.Trim();
            if (str.StartsWith("(", StringComparison.InvariantCultureIgnoreCase))
            {
                str = str.Substring(1);
                flag1 = true;
            }

            if (str.EndsWith(")", StringComparison.InvariantCultureIgnoreCase))
            {
                str = str.Substring(0, str.Length - 1);
                flag2 = true;
            }

            if (flag1)
            {
                list.Add("(");
            }

            if (!flag1 && !flag2)
            {
                list.Add(str);
            }
            else
            {
                AddToListAndCheckForParenthesis(list, str);
            }

            if (flag2)
            {
                list.Add(")");
            }
        }
    }
}
