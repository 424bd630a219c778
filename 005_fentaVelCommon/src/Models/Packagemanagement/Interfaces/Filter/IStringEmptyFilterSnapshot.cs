using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IStringEmptyFilter"/>.
    /// </summary>
    public interface IStringEmptyFilterSnapshot : IEquatable<IStringEmptyFilterSnapshot>,
        IFilterSnapshot,
        IContraVarianceConvertibleImmutable<IStringEmptyFilter>,
        IConvertibleImmutable<IStringEmptyFilterSnapshot, IStringEmptyFilter>
    {
    }
}
