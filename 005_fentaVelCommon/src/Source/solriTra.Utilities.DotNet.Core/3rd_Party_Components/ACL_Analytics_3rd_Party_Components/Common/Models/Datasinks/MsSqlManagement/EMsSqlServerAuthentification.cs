/*
 * Chooses how a SQL Server login is authenticated; Windows is 0 and so is the default.
 */
namespace fentaVel.Common.Models.Datasinks.MsSqlManagement
{
    public enum EMsSqlServerAuthentification
    {
        Windows,
        MsSql
    }
}
