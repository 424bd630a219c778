using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter with fix date values.
    /// </summary>
    public interface IDateTimeFixFilter : IFixFilter,
        IDateTimeFixFilterDataStructure,
        ISetableFilterClause,
        IValuesCollection<DateTime>,
        IContraVarianceConvertibleMutable<IDateTimeFixFilterSnapshot>,
        IConvertibleMutable<IDateTimeFixFilterSnapshot, IDateTimeFixFilter>
    {
    }
}
