// Part of the stand-in for ERPConnect (a commercial SAP RFC client that is not served): the WHERE text of the read
// function's OPTIONS, as Open SQL reads it and as fentaVel's QueryParser writes it: F op 'v' with = <> > >= < <=
// (and EQ NE GT GE LT LE), [NOT] LIKE ('%' any text, '_' one character), [NOT] BETWEEN 'a' AND 'b',
// [NOT] IN ('a', 'b'), NOT, joined by AND (first) and OR, with brackets. Literals in '...' ('' is a quote);
// an unquoted word is a literal too. Numeric fields compare as numbers, others as text without trailing blanks.
// A text that does not parse throws FormatException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace ERPConnect
{
    /// <summary>
    /// Parses a WHERE text into a row filter.
    /// </summary>
    internal sealed class WhereClause
    {
        /// <summary>
        /// Tokenizes the text once in the constructor; a recursive descent over the shared token
        /// list and its cursor then builds the filter as nested delegates, with ParseOr calling
        /// ParseAnd calling ParseFactor so that AND binds tighter than OR. Each condition looks up
        /// its field once, at parse time, and calls Compare for each row. Parse throws unless every
        /// token is used. Tokens keep whether they were quoted, so a quoted word never counts as a
        /// keyword or bracket. A field name may carry a prefix up to its first '~', which is
        /// dropped before the lookup.
        /// </summary>
        private readonly List<(string Text, bool IsLiteral)> _tokens;
        private readonly SapSystemTable _table;
        private int _position;

        private WhereClause(string text, SapSystemTable table)
        {
            _tokens = Tokenize(text);
            _table = table;
        }

        /// <summary>
        /// The filter for <paramref name="text"/>; an empty text lets every row pass.
        /// </summary>
        public static Func<Dictionary<string, JsonElement>, bool> Parse(string text, SapSystemTable table)
        {
            var clause = new WhereClause(text ?? string.Empty, table);
            if (clause._tokens.Count == 0)
            {
                return _ => true;
            }

            var filter = clause.ParseOr();
            if (clause._position < clause._tokens.Count)
            {
                throw new FormatException($"unexpected '{clause._tokens[clause._position].Text}'");
            }

            return filter;
        }

        #region grammar

        private Func<Dictionary<string, JsonElement>, bool> ParseOr()
        {
            var left = ParseAnd();
            while (IsWord("OR"))
            {
                _position++;
                var first = left;
                var second = ParseAnd();
                left = r => first(r) || second(r);
            }

            return left;
        }

        private Func<Dictionary<string, JsonElement>, bool> ParseAnd()
        {
            var left = ParseFactor();
            while (IsWord("AND"))
            {
                _position++;
                var first = left;
                var second = ParseFactor();
                left = r => first(r) && second(r);
            }

            return left;
        }

        private Func<Dictionary<string, JsonElement>, bool> ParseFactor()
        {
            if (IsWord("NOT"))
            {
                _position++;
                var inner = ParseFactor();
                return r => !inner(r);
            }

            if (IsWord("("))
            {
                _position++;
                var inner = ParseOr();
                Expect(")");
                return inner;
            }

            return ParseCondition();
        }

        private Func<Dictionary<string, JsonElement>, bool> ParseCondition()
        {
            string name = Next(false);
            SapSystemField field = _table.FindField(name.Substring(name.IndexOf('~') + 1))
                                   ?? throw new FormatException($"unknown field '{name}'");

            bool negated = IsWord("NOT");
            if (negated)
            {
                _position++;
            }

            string op = Next(false).ToUpperInvariant();
            Func<Dictionary<string, JsonElement>, bool> condition;
            switch (op)
            {
                case "LIKE":
                    var pattern = new Regex("^" + string.Concat(Next(true).TrimEnd().Select(c => c == '%' ? ".*" : c == '_' ? "." : Regex.Escape(c.ToString()))) + "$", RegexOptions.Singleline);
                    condition = r => pattern.IsMatch(SapSystemTable.Text(r, field).TrimEnd());
                    break;
                case "BETWEEN":
                    string from = Next(true);
                    Expect("AND");
                    string to = Next(true);
                    condition = r => Compare(field, r, from) >= 0 && Compare(field, r, to) <= 0;
                    break;
                case "IN":
                    Expect("(");
                    var values = new List<string> { Next(true) };
                    while (IsWord(","))
                    {
                        _position++;
                        values.Add(Next(true));
                    }

                    Expect(")");
                    condition = r => values.Any(v => Compare(field, r, v) == 0);
                    break;
                default:
                    if (negated)
                    {
                        throw new FormatException($"NOT before '{op}'");
                    }

                    string value = Next(true);
                    condition = Comparison(op, field, value);
                    break;
            }

            return negated ? r => !condition(r) : condition;
        }

        private static Func<Dictionary<string, JsonElement>, bool> Comparison(string op, SapSystemField field, string value)
        {
            switch (op)
            {
                case "=":
                case "EQ":
                    return r => Compare(field, r, value) == 0;
                case "<>":
                case "NE":
                    return r => Compare(field, r, value) != 0;
                case ">":
                case "GT":
                    return r => Compare(field, r, value) > 0;
                case ">=":
                case "GE":
                    return r => Compare(field, r, value) >= 0;
                case "<":
                case "LT":
                    return r => Compare(field, r, value) < 0;
                case "<=":
                case "LE":
                    return r => Compare(field, r, value) <= 0;
                default:
                    throw new FormatException($"unknown operator '{op}'");
            }
        }

        private static int Compare(SapSystemField field, Dictionary<string, JsonElement> row, string value)
        {
            string text = SapSystemTable.Text(row, field);
            if (field.IsNumeric
                && decimal.TryParse(text.Trim().Length == 0 ? "0" : text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal left)
                && decimal.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal right))
            {
                return left.CompareTo(right);
            }

            return string.CompareOrdinal(text.TrimEnd(), value.TrimEnd());
        }

        #endregion

        #region tokens

        private bool IsWord(string word)
        {
            return _position < _tokens.Count && !_tokens[_position].IsLiteral
                   && string.Equals(_tokens[_position].Text, word, StringComparison.OrdinalIgnoreCase);
        }

        private void Expect(string word)
        {
            if (!IsWord(word))
            {
                throw new FormatException($"'{word}' expected");
            }

            _position++;
        }

        private string Next(bool value)
        {
            if (_position >= _tokens.Count)
            {
                throw new FormatException("unexpected end");
            }

            var token = _tokens[_position++];
            if (!value && token.IsLiteral)
            {
                throw new FormatException($"literal '{token.Text}' where a name is expected");
            }

            return token.Text;
        }

        private static List<(string Text, bool IsLiteral)> Tokenize(string text)
        {
            var tokens = new List<(string, bool)>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '\'')
                {
                    var literal = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= text.Length)
                        {
                            throw new FormatException("unterminated literal");
                        }

                        if (text[i] == '\'')
                        {
                            if (i + 1 < text.Length && text[i + 1] == '\'')
                            {
                                literal.Append('\'');
                                i += 2;
                                continue;
                            }

                            i++;
                            break;
                        }

                        literal.Append(text[i++]);
                    }

                    tokens.Add((literal.ToString(), true));
                }
                else if ("(),".IndexOf(c) >= 0)
                {
                    tokens.Add((c.ToString(), false));
                    i++;
                }
                else if ("<>=".IndexOf(c) >= 0)
                {
                    int length = i + 1 < text.Length && (text.Substring(i, 2) == "<>" || text.Substring(i, 2) == "<=" || text.Substring(i, 2) == ">=") ? 2 : 1;
                    tokens.Add((text.Substring(i, length), false));
                    i += length;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && "'(),<>=".IndexOf(text[i]) < 0)
                    {
                        i++;
                    }

                    tokens.Add((text.Substring(start, i - start), false));
                }
            }

            return tokens;
        }

        #endregion
    }
}
