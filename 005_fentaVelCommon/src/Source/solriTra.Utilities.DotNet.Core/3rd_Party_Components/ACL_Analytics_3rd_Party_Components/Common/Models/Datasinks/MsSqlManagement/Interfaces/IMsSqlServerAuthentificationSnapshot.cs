/*
 * Base for read-only SQL Server authentication kinds. It exposes the kind as an
 * EMsSqlServerAuthentification value so the kinds can be told apart.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces
{
    public interface IMsSqlServerAuthentificationSnapshot : IMsSqlManagementObjectSnapshot,
                                                            IContraVarianceConvertibleImmutable<IMsSqlServerAuthentification>
    {
        EMsSqlServerAuthentification AuthentificationType { get; }
    }
}
