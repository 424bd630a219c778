/*
 * Abstract base for user-management objects. Both constructors, one from a new ID and one from a
 * snapshot, pass straight to BaseValidatableObject, and the class adds no members of its own.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Usermanagement.Interfaces;
using IValidatable = fentaVel.Common.Models.Interfaces.IValidatable;

namespace fentaVel.Common.Models.Usermanagement.Base
{
    [DataContract]
    [Serializable]
    public abstract class BaseUsermanagementObject : BaseValidatableObject, IUserManagementObject
    {
        protected BaseUsermanagementObject(Guid objectId) : base(objectId)
        {
        }

        protected BaseUsermanagementObject(IUserManagementObjectSnapshot snapshot) : base(snapshot)
        {
        }
    }
}
