using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Data;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="INumericRangeFixFilter"/>.
    /// </summary>
    public interface INumericRangeFixFilterSnapshot : IFixRangeFilterSnapshot,
        IValuesCollectionSnapshot<ImmutableTuple<string>>,
        IContraVarianceConvertibleImmutable<INumericRangeFixFilter>,
        IConvertibleImmutable<INumericRangeFixFilterSnapshot, INumericRangeFixFilter>
    {
    }
}
