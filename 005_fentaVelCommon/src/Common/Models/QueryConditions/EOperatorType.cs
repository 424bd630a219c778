// ReSharper disable once CheckNamespace
namespace fentaVel.Common.Models.QueryConditions
{
    /// <summary>
    /// Defines the MatchOption of the Predicate.
    /// </summary>
    public enum EOperatorType
    {
        /// <summary>
        ///     Equal '=='
        /// </summary>
        Equal,

        /// <summary>
        ///     Like '. =='
        /// </summary>
        Like,

        /// <summary>
        ///     NotEqual '!='
        /// </summary>
        NotEqual,

        /// <summary>
        ///     Greater '&gt;'
        /// </summary>
        Greater,

        /// <summary>
        ///     Greater or equal '&gt;='
        /// </summary>
        GreaterEqual,

        /// <summary>
        ///     Less '&lt;'
        /// </summary>
        Less,

        /// <summary>
        ///     Less or equal '&lt;='
        /// </summary>
        LessEqual,

        /// <summary>
        /// Not Like .NotEqual()
        /// </summary>
        NotLike,

        /// <summary>
        /// Between x and y
        /// </summary>
        Between,

        /// <summary>
        /// a in (1, 2, 3, ...)
        /// </summary>
        In

    }
}
