/*
 * Two logical combinators with explicit integer values: And = 0 and Or = 1.
 */
namespace fentaVel.Common.Models.PackageDataStructures {
    public enum ExpressionType {
        And = 0,
        Or = 1,
    }
}
