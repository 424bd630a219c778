/*
 * Builder states Empty and Full; Empty is the default value.
 */
namespace fentaVel.Common.Queries.Enums
{
    public enum EQueryStructureBuilderState
    {
        Empty,
        Full
    }
}
