using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter whose date values follow the schedule of a download.
    /// </summary>
    public interface IScheduleFilter : IEquatable<IScheduleFilter>,
        IScheduleFilterDataStructure,
        IFilter,
        IContraVarianceConvertibleMutable<IScheduleFilterSnapshot>,
        IConvertibleMutable<IScheduleFilterSnapshot, IScheduleFilter>
    {
    }
}
