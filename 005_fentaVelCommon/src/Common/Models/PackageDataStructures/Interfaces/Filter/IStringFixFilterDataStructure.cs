using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base;

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter
{
    /// <summary>
    /// Data structure of a string filter with fix values.
    /// </summary>
    public interface IStringFixFilterDataStructure : IFixFilterDataStructure
    {
    }
}
