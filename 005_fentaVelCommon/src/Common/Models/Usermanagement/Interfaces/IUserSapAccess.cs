/*
 * Editable link between a user id and a SapSystemId, held as two Guids.
 */
using fentaVel.Common.Models.Interfaces;
using System;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    public interface IUserSapAccess : IEquatable<IUserSapAccess>, IUserManagementObject, IContraVarianceConvertibleMutable<IUserSapAccessSnapshot>, IConvertibleMutable<IUserSapAccessSnapshot, IUserSapAccess>
    {
        Guid UserId { get; set; }

        Guid SapSystemId { get; set; }
    }
}
