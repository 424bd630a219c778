using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter with fix string values.
    /// </summary>
    public interface IStringFixFilter : IFixFilter,
        IStringFixFilterDataStructure,
        ISetableFilterClause,
        IValuesCollection<string>,
        IContraVarianceConvertibleMutable<IStringFixFilterSnapshot>,
        IConvertibleMutable<IStringFixFilterSnapshot, IStringFixFilter>
    {
    }
}
