using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter
{
    /// <summary>
    /// Data structure of a date filter with fix ranges of values.
    /// </summary>
    public interface IDateTimeRangeFixFilterDataStructure : IFixRangeFilterDataStructure
    {
    }
}
