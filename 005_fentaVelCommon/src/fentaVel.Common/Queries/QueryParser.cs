/*
 * Renders a condition tree as query text split into lines of limited length. Parse resets the
 * state and walks the tree through DoParse, which sends expressions to ParseExpression and leaf
 * conditions to the writer for their type. All text passes through AppendToQueryLine, which starts
 * a new line when the next piece would not fit. The last partial line is flushed at the end, and a
 * copy of the lines is returned. A piece is never split, so one longer than the limit still forms
 * a line of its own.
 */
using System.Collections.Generic;
using System.Text;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;
using fentaVel.Common.Queries.Exceptions.QueryParser;
using fentaVel.Common.Queries.Extensions;
using fentaVel.Common.Queries.Helper;

namespace fentaVel.Common.Queries
{
    public sealed class QueryParser
    {
        private readonly ICondition _expression;
        private readonly int _queryLineLimit;
        private readonly List<string> _queryLines;
        private readonly StringBuilder _currentQueryLine;
        /// <summary>
        /// Set only while Parse runs; it switches IN lists to a shortened form.
        /// </summary>
        private bool _printable;

        public QueryParser(ICondition expression, int queryLineLimit)
        {
            _expression = expression;
            _queryLineLimit = queryLineLimit;
            _queryLines = new List<string>();
            _currentQueryLine = new StringBuilder();
        }

        /// <summary>
        /// forceNewLine flushes only a non-empty line. Otherwise the current line and the new piece
        /// are measured together: with a limit of 20 and a 12-character line, an 8-character piece
        /// fits (20), but a 9-character piece starts a new line.
        /// </summary>
        private void AppendToQueryLine(string str, bool forceNewLine = false)
        {
            if (forceNewLine)
            {
                if (_currentQueryLine.Length > 0)
                {
                    FlushQueryLine();
                }
            }
            else if (str.Length + _currentQueryLine.Length > _queryLineLimit)
            {
                FlushQueryLine();
            }

            _currentQueryLine.Append(str);
        }

        private void FlushQueryLine()
        {
            _queryLines.Add(_currentQueryLine.ToString());
            _currentQueryLine.Clear();
        }

        private void DoParse(ICondition someCondition)
        {
            if (someCondition is Expression expression)
            {
                ParseExpression(expression);
            }
            else
            {
                ParseCondition(someCondition);
            }
        }

        /// <summary>
        /// Brackets come only from HasBrackets, not from nesting, so how operators group in the
        /// text depends on the flag set by the builder or QueryManager.
        /// </summary>
        private void ParseExpression(Expression expression)
        {
            if (expression.HasBrackets)
            {
                AppendToQueryLine("( ");
            }

            DoParse(expression.ConditionOne);
            AppendToQueryLine(" ");
            AppendToQueryLine(LogicalOperatorTypeHelperExtension.AsString(expression.LogicalOperator));
            AppendToQueryLine(" ");
            DoParse(expression.ConditionTwo);
            if (expression.HasBrackets)
            {
                AppendToQueryLine(" )");
            }
        }

        private void ParseCondition(ICondition someCondition)
        {
            if (someCondition is ConditionIn conditionIn)
            {
                ParseInCondition(conditionIn);
            }
            else if (someCondition is ConditionBetween conditionBetween)
            {
                ParseBetweenCondition(conditionBetween);
            }
            else
            {
                if (!(someCondition is Condition condition))
                {
                    throw new QueryParserConditionTypeUnkownException();
                }

                ParseStandardCondition(condition);
            }
        }

        /// <summary>
        /// Each IN condition starts on a fresh line. In printable mode only the first and last
        /// values are shown, always in single quotes, as in ('a' ... 'z' ). Otherwise each value is
        /// appended as its own piece with its trailing ", ", so a long list can wrap between
        /// values. Values are escaped and quoted only when the condition asks for it.
        /// </summary>
        private void ParseInCondition(ConditionIn conditionIn)
        {
            AppendToQueryLine(conditionIn.Fieldname + " IN ", true);
            if (_printable)
            {
                switch (conditionIn.Values.Count)
                {
                    case > 1:
                        AppendToQueryLine("('" + conditionIn.Values[0] + "' ... '" +
                                          conditionIn.Values[conditionIn.Values.Count - 1] + "' ");
                        break;
                    case 1:
                        AppendToQueryLine("('" + conditionIn.Values[0] + "' ");
                        break;
                }
            }
            else
            {
                // The enumerator is read one step ahead, so the separator is added only when
                // another value follows.
                using var enumerator = conditionIn.Values.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    var stringBuilder = new StringBuilder();
                    stringBuilder.Append('(');
                    bool flag;
                    do
                    {
                        var item = conditionIn.EscapeAndQuoteValues
                            ? enumerator.Current.EscapeAndQuote()
                            : enumerator.Current;
                        stringBuilder.Append(item);
                        flag = enumerator.MoveNext();
                        if (flag)
                        {
                            stringBuilder.Append(", ");
                        }

                        AppendToQueryLine(stringBuilder.ToString());
                        stringBuilder.Clear();
                    } while (flag);
                }
            }

            AppendToQueryLine(")");
        }

        /// <summary>
        /// BETWEEN is written in several pieces without brackets, so the line can wrap around its
        /// AND.
        /// </summary>
        private void ParseBetweenCondition(ConditionBetween conditionBetween)
        {
            AppendToQueryLine(conditionBetween.Fieldname);
            AppendToQueryLine(" BETWEEN ");
            var condition = conditionBetween.EscapeAndQuoteValues
                ? conditionBetween.FromValue.EscapeAndQuote()
                : conditionBetween.FromValue;
            AppendToQueryLine(condition);
            AppendToQueryLine(" AND ");
            condition = conditionBetween.EscapeAndQuoteValues
                ? conditionBetween.ToValue.EscapeAndQuote()
                : conditionBetween.ToValue;
            AppendToQueryLine(condition);
        }

        /// <summary>
        /// The whole comparison is one piece, so it is never split across lines.
        /// </summary>
        private void ParseStandardCondition(Condition condition)
        {
            var str = condition.EscapeAndQuoteValues ? condition.Value.EscapeAndQuote() : condition.Value;
            AppendToQueryLine(condition.Fieldname + " " + condition.Operator.AsString() + " " + str);
        }

        /// <summary>
        /// Clearing both buffers first makes repeated calls give the same result, and the returned
        /// copy is not changed by later calls.
        /// </summary>
        public IEnumerable<string> Parse(bool printable = false)
        {
            _printable = printable;
            _currentQueryLine.Clear();
            _queryLines.Clear();
            DoParse(_expression);
            FlushQueryLine();
            _printable = false;
            return new List<string>(_queryLines);
        }
    }
}
