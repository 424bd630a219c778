/*
 * Read-only exporter user. SetPasswordHash and ChangeToWindowsUser return snapshots instead of
 * void, since this interface has no setters.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    public interface IExporterUserSnapshot : IEquatable<IUserSnapshot>, IUserSnapshot, IContraVarianceConvertibleImmutable<IUser>, IContraVarianceConvertibleImmutable<IExporterUser>, IConvertibleImmutable<IExporterUserSnapshot, IExporterUser>
    {
        string PasswordHash { get; }

        IExporterUserSnapshot SetPasswordHash(string passwordHash);

        IWindowsUserSnapshot ChangeToWindowsUser();
    }
}
