using System;

namespace fentaVel.Common.Queries.Exceptions.QueryParser
{
    /// <summary>
    /// Thrown by the query parser for a condition of an unknown type.
    /// </summary>
    public sealed class QueryParserConditionTypeUnkownException : Exception
    {
        public QueryParserConditionTypeUnkownException() : base("Unbekannter Bedingungstyp.") { }
    }
}
