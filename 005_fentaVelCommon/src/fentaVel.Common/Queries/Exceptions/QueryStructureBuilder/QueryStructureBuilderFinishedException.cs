using System;

namespace fentaVel.Common.Queries.Exceptions.QueryStructureBuilder
{
    /// <summary>
    /// Thrown by the query structure builder: Der Ausdruck ist bereits abgeschlossen.
    /// </summary>
    public sealed class QueryStructureBuilderFinishedException : Exception
    {
        public QueryStructureBuilderFinishedException() : base("Der Ausdruck ist bereits abgeschlossen.") { }
    }
}
