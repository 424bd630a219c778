namespace fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter
{
    /// <summary>
    /// Immutable version of <see cref="IScheduleFilterDataStructure"/>.
    /// </summary>
    public interface IScheduleFilterDataStructureSnapshot : IFilterDataStructureSnapshot, IGetableFitlerClause
    {
    }
}
