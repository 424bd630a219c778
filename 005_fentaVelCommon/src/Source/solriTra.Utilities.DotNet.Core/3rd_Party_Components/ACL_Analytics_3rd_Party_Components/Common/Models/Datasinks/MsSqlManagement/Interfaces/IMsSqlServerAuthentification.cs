/*
 * Base shape for mutable SQL Server authentication kinds; its AuthentificationType has no setter,
 * even in this mutable form.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    public interface IMsSqlServerAuthentification : IMsSqlManagementObject,
                                                    IContraVarianceConvertibleMutable<IMsSqlServerAuthentificationSnapshot>
    {
        EMsSqlServerAuthentification AuthentificationType { get; }
    }
}
