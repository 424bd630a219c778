/*
 * Read-only Windows user. ChangeToExporterUser needs a password hash because the
 * IExporterUserSnapshot it returns carries PasswordHash.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    public interface IWindowsUserSnapshot : IEquatable<IUserSnapshot>, IUserSnapshot, IContraVarianceConvertibleImmutable<IUser>, IContraVarianceConvertibleImmutable<IWindowsUser>, IConvertibleImmutable<IWindowsUserSnapshot, IWindowsUser>
    {
        IExporterUserSnapshot ChangeToExporterUser(string passwordHash);
    }
}
