namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter
{
    /// <summary>
    /// Data structure of a filter for empty string values.
    /// </summary>
    public interface IStringEmptyFilterDataStructure : IFilterDataStructure
    {
    }
}
