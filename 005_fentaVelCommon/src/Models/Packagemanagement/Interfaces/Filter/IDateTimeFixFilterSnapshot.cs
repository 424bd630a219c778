using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IDateTimeFixFilter"/>.
    /// </summary>
    public interface IDateTimeFixFilterSnapshot : IFixFilterSnapshot,
        IValuesCollectionSnapshot<DateTime>,
        IContraVarianceConvertibleImmutable<IDateTimeFixFilter>,
        IConvertibleImmutable<IDateTimeFixFilterSnapshot, IDateTimeFixFilter>
    {
    }
}
