/*
 * Declares no members of its own. It joins the MS SQL Server authentification contract, equality
 * with its own type, and IConvertibleMutable paired with its snapshot interface.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification
{
    public interface IMsSqlServerWindowsAuthentification : IEquatable<IMsSqlServerWindowsAuthentification>,
                                                              IMsSqlServerAuthentification,
                                                              IConvertibleMutable<IMsSqlServerWindowsAuthentificationSnapshot, IMsSqlServerWindowsAuthentification>
    {
    }
}
