namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter
{
    /// <summary>
    /// Data structure of a filter for not empty string values.
    /// </summary>
    public interface IStringNotEmptyFilterDataStructure : IFilterDataStructure
    {
    }
}
