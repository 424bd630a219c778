using System;

namespace fentaVel.Common.Queries.Exceptions.QueryStructureBuilder
{
    /// <summary>
    /// Thrown by the query structure builder: Es fehlt eine Bedingung vor dem logischen Operator.
    /// </summary>
    public sealed class QueryStructureBuilderNotCompleteException : Exception
    {
        public QueryStructureBuilderNotCompleteException() : base("Es fehlt eine Bedingung vor dem logischen Operator.") { }
    }
}
