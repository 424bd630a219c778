namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter.Base
{
    /// <summary>
    /// Data structure of a filter with fix values.
    /// </summary>
    public interface IFixFilterDataStructure : IFilterDataStructure, IGetableFitlerClause
    {
    }
}
