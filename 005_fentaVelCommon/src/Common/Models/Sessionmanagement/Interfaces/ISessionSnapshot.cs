/*
 * Read-only session counterpart in which only the reference is read-only. SessionInformation is a
 * ConcurrentDictionary whose entries can still be added or changed through it.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Usermanagement.Interfaces;
using System;
using System.Collections.Concurrent;

namespace fentaVel.Common.Models.Sessionmanagement.Interfaces
{
    public interface ISessionSnapshot : IEquatable<ISessionSnapshot>, ISessionObjectSnapshot, IContraVarianceConvertibleImmutable<ISession>, IConvertibleImmutable<ISessionSnapshot, ISession>
    {
        IUserSnapshot User { get; }

        ConcurrentDictionary<string, object> SessionInformation { get; }
    }
}
