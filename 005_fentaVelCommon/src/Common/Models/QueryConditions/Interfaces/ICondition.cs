namespace fentaVel.Common.Models.QueryConditions.Interfaces
{
    /// <summary>
    /// The implementation of this interface can be used as one condition in a list of conditions.
    /// </summary>
    public interface ICondition
    {
        /// <summary>
        /// Gets the type of this condition.
        /// </summary>
        ConditionType Type { get; }
    }
}
