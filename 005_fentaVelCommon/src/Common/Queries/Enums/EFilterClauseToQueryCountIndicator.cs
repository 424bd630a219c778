/*
 * Indicator values from None through Max; None is the default value.
 */
namespace fentaVel.Common.Queries.Enums
{
    public enum EFilterClauseToQueryCountIndicator
    {
        None,
        SingleAnd,
        SingleOr,
        Single,
        Max
    }
}
