/*
 * Editable user base with a read-only user type, a settable role and username, and ordering
 * through IComparable.
 */
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    public interface IUser : IUserManagementObject, IContraVarianceConvertibleMutable<IUserSnapshot>, IComparable<IUser>
    {
        EUserType UserType { get; }

        EUserRole Role { get; set; }

        string Username { get; set; }
    }
}
