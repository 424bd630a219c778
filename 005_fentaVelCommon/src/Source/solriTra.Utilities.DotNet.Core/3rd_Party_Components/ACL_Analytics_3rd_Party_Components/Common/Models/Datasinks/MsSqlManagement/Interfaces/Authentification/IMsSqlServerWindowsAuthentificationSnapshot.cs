/*
 * Declares no members. It is the snapshot counterpart, joining
 * IMsSqlServerAuthentificationSnapshot, equality with its own type, and IConvertibleImmutable with
 * the same snapshot and mutable type pair as the mutable interface.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces.Authentification
{
    public interface IMsSqlServerWindowsAuthentificationSnapshot : IEquatable<IMsSqlServerWindowsAuthentificationSnapshot>,
                                                                     IMsSqlServerAuthentificationSnapshot,
                                                                     IConvertibleImmutable<IMsSqlServerWindowsAuthentificationSnapshot, IMsSqlServerWindowsAuthentification>
    {
    }
}
