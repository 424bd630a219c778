namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base
{
    /// <summary>
    /// Data structure of a filter with fix ranges of values.
    /// </summary>
    public interface IFixRangeFilterDataStructure : IFilterDataStructure, IGetableFitlerClause
    {
    }
}
