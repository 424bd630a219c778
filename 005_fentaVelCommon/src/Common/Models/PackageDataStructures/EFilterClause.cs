/*
 * Comparison clauses for filters. The default classes use Equal for single-value filters and
 * Between for range filters.
 */
namespace fentaVel.Common.Models.PackageDataStructures {
    public enum EFilterClause {
        /// <summary>
        /// Explicit values keep each integer fixed if members are reordered.
        /// </summary>
        Equal = 0,
        NotEqual = 1,
        Like = 2,
        NotLike = 3,
        Greater = 4,
        GreaterEqual = 5,
        Less = 6,
        LessEqual = 7,
        Between = 8,
        In = 9,
    }
}
