using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Data;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter with fix ranges of date values.
    /// </summary>
    public interface IDateTimeRangeFixFilter : IFixRangeFilter,
        IDateTimeRangeFixFilterDataStructure,
        IValuesCollection<MutableTuple<DateTime>>,
        IContraVarianceConvertibleMutable<IDateTimeRangeFixFilterSnapshot>,
        IConvertibleMutable<IDateTimeRangeFixFilterSnapshot, IDateTimeRangeFixFilter>
    {
    }
}
