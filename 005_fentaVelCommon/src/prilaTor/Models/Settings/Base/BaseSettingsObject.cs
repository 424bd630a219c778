using System;

using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Settings.Interfaces;

namespace fentaVel.Common.Models.Settings.Base
{
    /// <summary>
    /// Base class for any settings object.
    /// </summary>
    public abstract class BaseSettingsObject : BaseValidatableObject, ISettingsObject
    {
        /// <summary>
        /// Constructor which creates a settings object with a given <paramref name="objectId"/>
        /// </summary>
        /// <param name="objectId">The object ID</param>
        protected BaseSettingsObject(Guid objectId)
            : base (objectId)
        {
        }

        /// <summary>
        /// Constructor which created a settings object with previously stored information.
        /// </summary>
        /// <param name="immutable">The previously stored information</param>
        protected BaseSettingsObject(ISettingsObjectSnapshot immutable)
            : base (immutable)
        {
        }
    }

    public abstract class BaseSettingsObjectSnapshot
    : BaseValidatableObjectSnapshot, ISettingsObjectSnapshot
     {
        protected BaseSettingsObjectSnapshot(ISettingsObject obj)
            : base (obj)
        {

        }
    }
}
