using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Mutable version of <see cref="IExpressionFilterSnapshot"/>.
    /// </summary>
    public interface IExpressionFilter : IFilter, IContraVarianceConvertibleMutable<IExpressionFilterSnapshot>,
        IConvertibleMutable<IExpressionFilterSnapshot, IExpressionFilter>
    {
        #region properties

        /// <summary>
        /// Gets and sets if this expression can be used with brackets; False means no brackets around, True means brackets around if needed.
        /// </summary>
        bool UseBrackets { get; set; }

        /// <summary>
        /// Gets and sets the type of this expression.
        /// </summary>
        ExpressionType ExpressionType { get; set; }
        
        /// <summary>
        /// Gets and sets the IFilter left of the operator string.
        /// </summary>
        KeyValuePair<IFilter, string> LeftSide { get; set; }
        
        /// <summary>
        /// Gets and sets the IFilter right of the operator string.
        /// </summary>
        KeyValuePair<IFilter, string> RightSide { get; set; }

        #endregion
    }
}
