/*
 * Builds a binary Expression tree from calls that alternate between a condition and a logical
 * operator; AddKlammerAuf and AddKlammerZu open and close bracketed groups. _builderState enforces
 * the alternation: a condition needs Empty and sets Full, and an operator needs Full and sets
 * Empty. Operators get no precedence, so "a AND b OR c" nests to the right as a AND (b OR c). The
 * last condition is attached only by Finish, which GetResult calls. A stack of parent expressions
 * records where to resume after each closing bracket.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;
using fentaVel.Common.Queries.Enums;
using fentaVel.Common.Queries.Exceptions.QueryStructureBuilder;

namespace fentaVel.Common.Queries
{
    public sealed class QueryStructureBuilder
    {
        private Expression _result;
        private Expression _currentExpression;
        /// <summary>
        /// The latest condition, held until the next operator or Finish places it in the tree.
        /// </summary>
        private ICondition _currentCondition;
        private EQueryStructureBuilderState _builderState;
        private int _openingParenthesisCount;
        /// <summary>
        /// Expressions to return to when a group closes, one per open bracket, so its length always
        /// equals _openingParenthesisCount.
        /// </summary>
        private readonly List<Expression> _bracketExpressionParentList;
        /// <summary>
        /// Stays true until the first operator; while it is true, the result is a single condition
        /// rather than _result.
        /// </summary>
        private bool _isFirstCondition;
        /// <summary>
        /// Set right after a group closes, because the group is already in the tree and
        /// _currentCondition must not be placed again.
        /// </summary>
        private bool _isParenthesisFinished;
        private bool _isFinished;
        private readonly bool _escapeAndQuoteValues;

        public QueryStructureBuilder(bool escapeAndQuoteValues)
        {
            _escapeAndQuoteValues = escapeAndQuoteValues;
            _bracketExpressionParentList = new List<Expression>();
            _builderState = EQueryStructureBuilderState.Empty;
            _openingParenthesisCount = 0;
            _currentExpression = new Expression();
            _result = _currentExpression;
            _isFirstCondition = true;
            _isParenthesisFinished = false;
            _isFinished = false;
        }

        /// <summary>
        /// Returns null when nothing was added. Otherwise it finishes the tree and returns the root
        /// if any operator was added, or else the lone condition; "( a )" gives a itself.
        /// </summary>
        public ICondition GetResult()
        {
            if (_builderState == EQueryStructureBuilderState.Empty && _isFirstCondition)
            {
                return null;
            }

            if (!_isFinished)
            {
                Finish();
            }

            return !_isFirstCondition
                ? _result
                : _isParenthesisFinished
                    ? _currentExpression.ConditionOne
                    : _currentCondition;
        }

        public void Add(ICondition someCondition)
        {
            DoAdd(someCondition);
        }

        public void Add(string fieldname, IEnumerable<string> values)
        {
            DoAdd(new ConditionIn(fieldname, values, _escapeAndQuoteValues));
        }

        public void Add(string fieldname, string fromValue, string toValue)
        {
            DoAdd(new ConditionBetween(fieldname, fromValue, toValue, _escapeAndQuoteValues));
        }

        public void Add(string field, EOperatorType operatorType, string value)
        {
            DoAdd(new Condition(field, operatorType, value, _escapeAndQuoteValues));
        }

        private void DoAdd(ICondition condition)
        {
            if (_isFinished)
            {
                throw new QueryStructureBuilderFinishedException();
            }

            if (_builderState != EQueryStructureBuilderState.Empty)
            {
                throw new QueryStructureBuilderNotEmptyException();
            }

            _currentCondition = condition;
            _builderState = EQueryStructureBuilderState.Full;
        }

        /// <summary>
        /// The first operator puts the pending condition into the empty first slot. Later operators
        /// hang a new expression holding it on the current second slot and make that expression
        /// current, so the chain grows to the right. After a closed group, only the operator is
        /// set.
        /// </summary>
        public void Add(ELogicalOperatorType logicOperator)
        {
            if (_isFinished)
            {
                // An operator after GetResult wraps the finished tree as the first operand of a
                // new root instead of throwing.
                Unfinish();
            }

            if (_builderState != EQueryStructureBuilderState.Full)
            {
                throw new QueryStructureBuilderNotCompleteException();
            }

            if (_isFirstCondition)
            {
                _isFirstCondition = false;
            }

            if (!_isParenthesisFinished)
            {
                if (_currentExpression.ConditionOne == null)
                {
                    _currentExpression.ConditionOne = _currentCondition;
                }
                else
                {
                    var expression = new Expression {ConditionOne = _currentCondition};
                    _currentExpression.ConditionTwo = expression;
                    _currentExpression = expression;
                }
            }
            else
            {
                _isParenthesisFinished = false;
            }

            _currentExpression.LogicalOperator = logicOperator;
            _builderState = EQueryStructureBuilderState.Empty;
        }

        private void Unfinish()
        {
            if (!_isFinished)
            {
                return;
            }

            _result = new Expression {ConditionOne = _result};
            _currentExpression = _result;
            _isFinished = false;
        }

        /// <summary>
        /// At the start, or right after another opening bracket, the new bracketed expression fills
        /// the free first slot and the current expression is pushed as its parent. Otherwise a
        /// plain wrapper takes the second slot, is pushed and holds the bracketed expression, so
        /// the operator after the group lands on the wrapper.
        /// </summary>
        public void AddKlammerAuf()
        {
            if (_isFinished)
            {
                throw new QueryStructureBuilderFinishedException();
            }

            if (_builderState != EQueryStructureBuilderState.Empty)
            {
                throw new QueryStructureBuilderNotEmptyException();
            }

            if (_currentExpression.ConditionOne == null)
            {
                var expression = new Expression();
                _bracketExpressionParentList.Add(_currentExpression);
                _currentExpression.ConditionOne = expression;
                _currentExpression = expression;
            }
            else
            {
                var expression1 = new Expression();
                _bracketExpressionParentList.Add(expression1);
                _currentExpression.ConditionTwo = expression1;
                _currentExpression = new Expression();
                expression1.ConditionOne = _currentExpression;
            }

            _currentExpression.HasBrackets = true;
            ++_openingParenthesisCount;
        }

        /// <summary>
        /// Closes the innermost group, which must end with a condition. A pending condition fills
        /// the group's second slot; for a group holding a single condition, such as "( a )", the
        /// condition replaces the group in its parent. If the group ended with a nested group, the
        /// current expression is replaced in its parent by that nested group. The popped parent
        /// then becomes current.
        /// </summary>
        public void AddKlammerZu()
        {
            if (_isFinished)
            {
                throw new QueryStructureBuilderFinishedException();
            }

            if (_builderState != EQueryStructureBuilderState.Full && _openingParenthesisCount > 0)
            {
                throw new QueryStructureBuilderInvalidSyntaxException(nameof(AddKlammerZu));
            }

            if (_currentCondition != null)
            {
                if (_currentExpression.ConditionOne != null)
                {
                    _currentExpression.ConditionTwo = _currentCondition;
                    _currentExpression = _bracketExpressionParentList[_openingParenthesisCount - 1];
                }
                else
                {
                    _currentExpression = _bracketExpressionParentList[_openingParenthesisCount - 1];
                    _currentExpression.ConditionOne = _currentCondition;
                }

                _currentCondition = null;
            }
            else
            {
                var queryStructureBuilder = SearchParent(_currentExpression, _result);
                if (queryStructureBuilder.ConditionTwo == null)
                {
                    queryStructureBuilder.ConditionOne = _currentExpression.ConditionOne;
                }
                else
                {
                    queryStructureBuilder.ConditionTwo = _currentExpression.ConditionOne;
                }

                _currentExpression = _bracketExpressionParentList[_openingParenthesisCount - 1];
            }

            _bracketExpressionParentList.RemoveAt(_openingParenthesisCount - 1);
            --_openingParenthesisCount;
            _isParenthesisFinished = true;
        }

        /// <summary>
        /// Rejects open brackets or a trailing operator, then places the last condition. When the
        /// text ended with ")", the group sits alone in the first slot. A bracketed expression
        /// there is copied into the current expression, so "( a AND b )" yields a bracketed root. A
        /// bare condition there moves to the parent's second slot.
        /// </summary>
        private void Finish()
        {
            if (_isFinished)
            {
                return;
            }

            if (_openingParenthesisCount != 0)
            {
                throw new QueryStructureBuilderInvalidSyntaxException("Nicht alle Klammern geschlossen.");
            }

            if (_builderState != EQueryStructureBuilderState.Full)
            {
                throw new QueryStructureBuilderInvalidSyntaxException("Der Ausdruck ist nicht vollständig.");
            }

            if (!_isFirstCondition)
            {
                if (_isParenthesisFinished)
                {
                    if (_currentExpression.ConditionOne is Expression conditionOne)
                    {
                        _currentExpression.ConditionOne = conditionOne.ConditionOne;
                        _currentExpression.LogicalOperator = conditionOne.LogicalOperator;
                        _currentExpression.ConditionTwo = conditionOne.ConditionTwo;
                        _currentExpression.HasBrackets = conditionOne.HasBrackets;
                    }
                    else
                    {
                        var condition = (Condition) _currentExpression.ConditionOne;
                        SearchParent(_currentExpression, _result).ConditionTwo = condition;
                    }
                }
                else
                {
                    _currentExpression.ConditionTwo = _currentCondition;
                }
            }

            _isFinished = true;
        }

        /// <summary>
        /// Depth-first search by reference for the expression that holds target in either slot,
        /// trying ConditionOne before ConditionTwo; it returns null when nothing matches.
        /// </summary>
        private static Expression SearchParent(ICondition target, Expression searchIn)
        {
            if (searchIn == null)
            {
                return null;
            }

            return searchIn.ConditionOne == target || searchIn.ConditionTwo == target
                ? searchIn
                : SearchParent(target, searchIn.ConditionOne as Expression) ??
                  SearchParent(target, searchIn.ConditionTwo as Expression);
        }
    }
}
