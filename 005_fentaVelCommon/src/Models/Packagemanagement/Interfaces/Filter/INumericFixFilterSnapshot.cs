using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="INumericFixFilter"/>.
    /// </summary>
    public interface INumericFixFilterSnapshot : IFixFilterSnapshot,
        IValuesCollectionSnapshot<string>,
        IContraVarianceConvertibleImmutable<INumericFixFilter>,
        IConvertibleImmutable<INumericFixFilterSnapshot, INumericFixFilter>
    {
    }
}
