using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Data;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IStringRangeFixFilter"/>.
    /// </summary>
    public interface IStringRangeFixFilterSnapshot : IFixRangeFilterSnapshot,
        IValuesCollectionSnapshot<ImmutableTuple<string>>,
        IContraVarianceConvertibleImmutable<IStringRangeFixFilter>,
        IConvertibleImmutable<IStringRangeFixFilterSnapshot, IStringRangeFixFilter>
    {
    }
}
