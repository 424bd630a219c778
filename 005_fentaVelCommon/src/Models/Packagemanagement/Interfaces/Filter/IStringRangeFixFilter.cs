using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.Packagemanagement.Interfaces.Filter
{
    /// <summary>
    /// Filter with fix ranges of string values.
    /// </summary>
    public interface IStringRangeFixFilter : IFixRangeFilter,
        IStringRangeFixFilterDataStructure,
        IContraVarianceConvertibleMutable<IStringRangeFixFilterSnapshot>,
        IConvertibleMutable<IStringRangeFixFilterSnapshot, IStringRangeFixFilter>
    {
    }
}
