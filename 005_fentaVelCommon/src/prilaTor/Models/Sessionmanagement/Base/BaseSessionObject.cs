using System;
using fentaVel.Common.Models.Sessionmanagement.Interfaces;
using fentaVel.Common.Models.Base;

namespace fentaVel.Common.Models.Sessionmanagement.Base
{
    /// <summary>
    /// Base class for any session object
    /// </summary>
    public abstract class BaseSessionObject : BaseValidatableObject, ISessionObject
    {
        /// <summary>
        /// Constructor which creates a session object with a given <paramref name="objectId"/>
        /// </summary>
        /// <param name="objectId">The object ID</param>
        protected BaseSessionObject(Guid objectId)
            : base (objectId)
        {
        }

        /// <summary>
        /// Constructor which created a session object with previously stored information.
        /// </summary>
        /// <param name="snapshot">The previously stored information</param>
        protected BaseSessionObject(ISessionObjectSnapshot snapshot)
            : base (snapshot)
        {
        }
    }

    /// <summary>
    /// Base class for any session object snapshot.
    /// </summary>
    public abstract class BaseSessionObjectSnapshot
    : BaseValidatableObjectSnapshot, ISessionObjectSnapshot
    {
        protected BaseSessionObjectSnapshot(ISessionObject obj)
            : base (obj)
        {
        }
    }
}
