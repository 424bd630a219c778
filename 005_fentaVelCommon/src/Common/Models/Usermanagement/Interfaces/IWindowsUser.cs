/*
 * The mutable Windows user, whose equality is declared against any IUser rather than only Windows
 * users, convertible to IWindowsUserSnapshot.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    public interface IWindowsUser : IEquatable<IUser>, IUser, IContraVarianceConvertibleMutable<IWindowsUserSnapshot>, IConvertibleMutable<IWindowsUserSnapshot, IWindowsUser>
    {
    }
}
