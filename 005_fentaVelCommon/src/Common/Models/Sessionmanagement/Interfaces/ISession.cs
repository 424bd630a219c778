/*
 * Editable session bound to a user snapshot, with a ConcurrentDictionary of named values that
 * several threads can read and write without extra locking.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Usermanagement.Interfaces;
using System;
using System.Collections.Concurrent;

namespace fentaVel.Common.Models.Sessionmanagement.Interfaces
{
    public interface ISession : IEquatable<ISession>, ISessionObject, IContraVarianceConvertibleMutable<ISessionSnapshot>, IConvertibleMutable<ISessionSnapshot, ISession>
    {
        IUserSnapshot User { get; set; }

        ConcurrentDictionary<string, object> SessionInformation { get; }
    }
}
