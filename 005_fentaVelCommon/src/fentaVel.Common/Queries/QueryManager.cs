/*
 * Collects filter conditions and renders them as lines of query text. Callers set one
 * DynamicFilter and may add any number of further conditions. GetQueryList joins them all with AND
 * in a QueryStructureBuilder, DynamicFilter first, and hands the tree to QueryParser. IsFirst is
 * reset on each call and records whether anything has been added yet. That decides whether an AND
 * must come before the next condition and whether the result is empty.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.QueryConditions;
using fentaVel.Common.Models.QueryConditions.Interfaces;

namespace fentaVel.Common.Queries
{
    public sealed class QueryManager
    {
        public QueryManager()
        {
            IsFirst = true;
            InternalDynamicFilters = new List<ICondition>();
        }

        private bool IsFirst { get; set; }

        private List<ICondition> InternalDynamicFilters { get; }

        public ICondition DynamicFilter { get; set; }

        /// <summary>
        /// Returns a new list each time, so callers cannot add to or remove from the stored list
        /// through it.
        /// </summary>
        public List<ICondition> DynamicFilters => new List<ICondition>(InternalDynamicFilters);

        /// <summary>
        /// Null is ignored, so the stored list never holds null.
        /// </summary>
        public void Add(ICondition condition)
        {
            if (condition == null)
            {
                return;
            }

            InternalDynamicFilters.Add(condition);
        }

        public void Add(IEnumerable<ICondition> conditions)
        {
            if (conditions == null)
            {
                return;
            }

            foreach (var condition in conditions)
            {
                Add(condition);
            }
        }

        public IEnumerable<string> GetQueryList(int linelimit, bool printable = false)
        {
            // The reset keeps a repeated call from starting with an AND. The builder's escape flag
            // applies only to conditions it creates itself; conditions passed in keep their own
            // flag, which is what the parser reads.
            IsFirst = true;
            var queryStructureBuilder = new QueryStructureBuilder(true);
            AddFilter(DynamicFilter, queryStructureBuilder);
            AddDynamicFilters(queryStructureBuilder);
            // Nothing was added, so an empty list is returned instead of parsing a null result.
            if (IsFirst)
            {
                return new List<string>();
            }

            var parserExpression = new QueryParser(queryStructureBuilder.GetResult(), linelimit);
            return parserExpression.Parse(printable);
        }

        private void AddFilter(ICondition condition, QueryStructureBuilder queryStructureBuilder)
        {
            if (condition == null)
            {
                return;
            }

            // Setting HasBrackets makes the parser print brackets around the expression's own
            // connectives. Without it, "a OR b" joined by AND to c would print as a OR b AND c.
            // The flag is set on the caller's object.
            Encapsulate(condition);
            if (!IsFirst)
            {
                queryStructureBuilder.Add(ELogicalOperatorType.And);
            }

            queryStructureBuilder.Add(condition);
            IsFirst = false;
        }

        private static void Encapsulate(ICondition condition)
        {
            if (!(condition is Expression expression))
            {
                return;
            }

            expression.HasBrackets = true;
        }

        private void AddDynamicFilters(QueryStructureBuilder queryStructureBuilder)
        {
            // Case 1 and the default branch differ only by the loop. Every stored condition is
            // joined with AND, and the first one is also preceded by AND when DynamicFilter was
            // added.
            switch (InternalDynamicFilters.Count)
            {
                case 0:
                    break;
                case 1:
                {
                    if (!IsFirst)
                    {
                        queryStructureBuilder.Add(ELogicalOperatorType.And);
                    }

                    var someCondition = InternalDynamicFilters[0];
                    AddDynamicFilter(queryStructureBuilder, someCondition);
                    IsFirst = false;
                    break;
                }
                default:
                {
                    if (!IsFirst)
                    {
                        queryStructureBuilder.Add(ELogicalOperatorType.And);
                    }

                    var someCondition = InternalDynamicFilters[0];
                    AddDynamicFilter(queryStructureBuilder, someCondition);
                    for (var index = 1; index < InternalDynamicFilters.Count; ++index)
                    {
                        queryStructureBuilder.Add(ELogicalOperatorType.And);
                        someCondition = InternalDynamicFilters[index];
                        AddDynamicFilter(queryStructureBuilder, someCondition);
                    }

                    IsFirst = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Between, In and plain Condition objects are added unchanged; an Expression is bracketed
        /// first, and any other ICondition type throws NotSupportedException.
        /// </summary>
        private static void AddDynamicFilter(QueryStructureBuilder queryStructureBuilder, ICondition someCondition)
        {
            if (someCondition is ConditionBetween conditionBetween)
            {
                queryStructureBuilder.Add(conditionBetween);
            }
            else if (someCondition is ConditionIn conditionIn)
            {
                queryStructureBuilder.Add(conditionIn);
            }
            else if (someCondition is Condition condition)
            {
                queryStructureBuilder.Add(condition);
            }
            else
            {
                if (!(someCondition is Expression expression))
                {
                    throw new NotSupportedException();
                }

                AddExpression(queryStructureBuilder, expression);
            }
        }

        private static void AddExpression(QueryStructureBuilder queryStructureBuilder, Expression expression)
        {
            expression.HasBrackets = true;
            queryStructureBuilder.Add(expression);
        }
    }
}
