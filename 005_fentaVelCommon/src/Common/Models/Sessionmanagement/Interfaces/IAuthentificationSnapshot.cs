/*
 * Read-only counterpart of IAuthentification, carrying the same user snapshot and convertible back
 * to the editable form through its generic bases.
 */
using System;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.Common.Models.Sessionmanagement.Interfaces
{
    public interface IAuthentificationSnapshot : IEquatable<IAuthentificationSnapshot>, ISessionObjectSnapshot, IContraVarianceConvertibleImmutable<IAuthentification>, IConvertibleImmutable<IAuthentificationSnapshot, IAuthentification>
    {
        IUserSnapshot User { get; }
    }
}
