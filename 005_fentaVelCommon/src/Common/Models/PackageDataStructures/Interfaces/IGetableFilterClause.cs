/*
 * Read-only FilterClause, used by the predefined input and schedule filters and extended by
 * ISetableFilterClause.
 */
#region using


#endregion

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface IGetableFitlerClause {
        EFilterClause FilterClause { get; }
    }
}
