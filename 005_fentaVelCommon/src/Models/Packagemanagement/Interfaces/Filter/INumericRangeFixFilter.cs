using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;
using fentaVel.Common.Data;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter with fix ranges of numeric values.
    /// </summary>
    public interface INumericRangeFixFilter : IFixRangeFilter,
        INumericRangeFixFilterDataStructure,
        IValuesCollection<MutableTuple<string>>,
        IContraVarianceConvertibleMutable<INumericRangeFixFilterSnapshot>,
        IConvertibleMutable<INumericRangeFixFilterSnapshot, INumericRangeFixFilter>
    {
    }
}
