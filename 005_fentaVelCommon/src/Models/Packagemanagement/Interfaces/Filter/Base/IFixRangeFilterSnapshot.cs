using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base
{
    /// <summary>
    /// Immutable version of <see cref="IFixRangeFilter"/>.
    /// </summary>
    public interface IFixRangeFilterSnapshot : IEquatable<IFixRangeFilterSnapshot>,
        IFilterSnapshot,
        IGetableFitlerClause,
        IContraVarianceConvertibleImmutable<IFixRangeFilter>
    {
    }
}
