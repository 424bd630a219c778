/*
 * Read-only form of the user-to-SapSystemId link, with the same two Guids and conversion back to
 * IUserSapAccess.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    public interface IUserSapAccessSnapshot : IEquatable<IUserSapAccessSnapshot>, IUserManagementObjectSnapshot, IContraVarianceConvertibleImmutable<IUserSapAccess>, IConvertibleImmutable<IUserSapAccessSnapshot, IUserSapAccess>
    {
        Guid UserId { get; }

        Guid SapSystemId { get; }
    }
}
