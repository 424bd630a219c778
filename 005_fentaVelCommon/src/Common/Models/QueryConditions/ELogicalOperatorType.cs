// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// Defines the current combination logic of the grouped predicate.
    /// </summary>
    public enum ELogicalOperatorType
    {

        /// <summary>
        ///     And '&amp;&amp;'
        /// </summary>
        And,

        /// <summary>
        ///     Or '||'
        /// </summary>
        Or
    }
}
