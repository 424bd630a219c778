/*
 * Read-only user base. ChangeRole returns an IUserSnapshot rather than setting Role, which has no
 * setter here; IsAdmin is exposed alongside Role.
 */
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    public interface IUserSnapshot : IUserManagementObjectSnapshot, IContraVarianceConvertibleImmutable<IUser>, IComparable<IUserSnapshot>
    {
        EUserType UserType { get; }

        EUserRole Role { get; }

        string Username { get; }

        bool IsAdmin { get; }

        IUserSnapshot ChangeRole(EUserRole userRole);
    }
}
