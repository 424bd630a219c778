namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IInputFilterDataStructure"/>.
    /// </summary>
    public interface IInputFilterDataStructureSnapshot : IFilterDataStructureSnapshot, IGetableFitlerClause
    {
    }
}
