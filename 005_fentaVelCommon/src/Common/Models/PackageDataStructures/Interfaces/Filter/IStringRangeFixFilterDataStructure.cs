using fentaVel.Common.Data;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter
{
    /// <summary>
    /// Data structure of a string filter with fix ranges of values.
    /// </summary>
    public interface IStringRangeFixFilterDataStructure : IFixRangeFilterDataStructure, IValuesCollection<MutableTuple<string>>
    {
    }
}
