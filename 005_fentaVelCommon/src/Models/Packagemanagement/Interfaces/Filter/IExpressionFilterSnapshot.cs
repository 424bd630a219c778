using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures;
// ReSharper disable CheckNamespace

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IExpressionFilter"/>.
    /// </summary>
    public interface IExpressionFilterSnapshot : IFilterSnapshot, IContraVarianceConvertibleMutable<IExpressionFilter>,
        IConvertibleImmutable<IExpressionFilterSnapshot, IExpressionFilter>
    {
        #region properties

        /// <summary>
        /// Gets if this expression can be used with brackets; False means no brackets around, True means brackets around if needed.
        /// </summary>
        bool UseBrackets { get; }

        /// <summary>
        /// Gets the type of this expression.
        /// </summary>
        ExpressionType ExpressionType { get; }

        /// <summary>
        /// Gets the IFilter left of the operator string.
        /// </summary>
        KeyValuePair<IFilterSnapshot, string> LeftSide { get; }

        /// <summary>
        /// Gets the IFilter right of the operator string.
        /// </summary>
        KeyValuePair<IFilterSnapshot, string> RightSide { get; }
        #endregion
    }
}
