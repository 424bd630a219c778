/*
 * Adds a setter by hiding the inherited get-only FilterClause. IInputFilterDataStructure relies on
 * this.
 */
#region using


#endregion

namespace fentaVel.Common.Models.PackageDataStructures.Interfaces {
    public interface ISetableFilterClause:IGetableFitlerClause {
        new EFilterClause FilterClause { get; set; }
    }
}
