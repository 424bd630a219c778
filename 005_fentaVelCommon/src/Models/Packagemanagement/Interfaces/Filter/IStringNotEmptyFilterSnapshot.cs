using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IStringNotEmptyFilter"/>.
    /// </summary>
    public interface IStringNotEmptyFilterSnapshot : IEquatable<IStringNotEmptyFilterSnapshot>,
        IFilterSnapshot,
        IContraVarianceConvertibleImmutable<IStringNotEmptyFilter>,
        IConvertibleImmutable<IStringNotEmptyFilterSnapshot, IStringNotEmptyFilter>
    {
    }
}
