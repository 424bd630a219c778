/*
 * Editable authentication object tied to a user; the User property is settable, but the user
 * itself is a read-only snapshot.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Usermanagement.Interfaces;
using System;

namespace fentaVel.Common.Models.Sessionmanagement.Interfaces
{
    public interface IAuthentification : IEquatable<IAuthentification>, ISessionObject, IContraVarianceConvertibleMutable<IAuthentificationSnapshot>, IConvertibleMutable<IAuthentificationSnapshot, IAuthentification>
    {
        IUserSnapshot User { get; set; }
    }
}
