using System;

namespace fentaVel.Common.Queries.Exceptions.QueryStructureBuilder
{
    /// <summary>
    /// Thrown by the query structure builder: Es wurde bereits eine Bedingung hinzugefügt, es fehlt ein logischer Operator.
    /// </summary>
    public sealed class QueryStructureBuilderNotEmptyException : Exception
    {
        public QueryStructureBuilderNotEmptyException() : base("Es wurde bereits eine Bedingung hinzugefügt, es fehlt ein logischer Operator.") { }
    }
}
