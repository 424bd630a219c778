using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base
{
    /// <summary>
    /// Immutable version of <see cref="IFixFilter"/>.
    /// </summary>
    public interface IFixFilterSnapshot : IEquatable<IFixFilterSnapshot>,
        IFilterSnapshot,
        IGetableFitlerClause,
        IContraVarianceConvertibleImmutable<IFixFilter>
    {
    }
}
