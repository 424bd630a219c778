using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IScheduleFilter"/>.
    /// </summary>
    public interface IScheduleFilterSnapshot : IEquatable<IScheduleFilterSnapshot>,
        IScheduleFilterDataStructureSnapshot,
        IFilterSnapshot,
        IContraVarianceConvertibleImmutable<IScheduleFilter>,
        IConvertibleImmutable<IScheduleFilterSnapshot, IScheduleFilter>
    {
    }
}
