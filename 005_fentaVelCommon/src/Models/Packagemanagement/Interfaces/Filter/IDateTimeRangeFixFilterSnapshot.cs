using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Data;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IDateTimeRangeFixFilter"/>.
    /// </summary>
    public interface IDateTimeRangeFixFilterSnapshot : IFixRangeFilterSnapshot,
        IValuesCollectionSnapshot<ImmutableTuple<DateTime>>,
        IContraVarianceConvertibleImmutable<IDateTimeRangeFixFilter>,
        IConvertibleImmutable<IDateTimeRangeFixFilterSnapshot, IDateTimeRangeFixFilter>
    {
    }
}
