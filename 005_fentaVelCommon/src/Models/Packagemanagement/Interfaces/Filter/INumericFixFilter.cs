using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter with fix numeric values.
    /// </summary>
    public interface INumericFixFilter : IFixFilter,
        INumericFixFilterDataStructure,
        ISetableFilterClause,
        IValuesCollection<string>,
        IContraVarianceConvertibleMutable<INumericFixFilterSnapshot>,
        IConvertibleMutable<INumericFixFilterSnapshot, INumericFixFilter>
    {
    }
}
