using System;

namespace fentaVel.Common.Queries.Exceptions.QueryStructureBuilder
{
    /// <summary>
    /// Thrown by the query structure builder when the syntax of the query is invalid (e.g. brackets).
    /// </summary>
    public sealed class QueryStructureBuilderInvalidSyntaxException : Exception
    {
        public QueryStructureBuilderInvalidSyntaxException(string message) : base(message) { }
    }
}
