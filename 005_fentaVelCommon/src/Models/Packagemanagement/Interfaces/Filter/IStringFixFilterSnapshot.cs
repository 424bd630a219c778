using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IStringFixFilter"/>.
    /// </summary>
    public interface IStringFixFilterSnapshot : IFixFilterSnapshot,
        IValuesCollectionSnapshot<string>,
        IContraVarianceConvertibleImmutable<IStringFixFilter>,
        IConvertibleImmutable<IStringFixFilterSnapshot, IStringFixFilter>
    {
    }
}
