/*
 * Editable user that adds a settable password hash to IUser.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    public interface IExporterUser : IEquatable<IUser>, IUser, IContraVarianceConvertibleMutable<IExporterUserSnapshot>, IConvertibleMutable<IExporterUserSnapshot, IExporterUser>
    {
        string PasswordHash { get; set; }
    }
}
