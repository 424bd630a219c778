/*
 * Abstract snapshot base for user-management objects; its single constructor passes the source
 * object to BaseValidatableObjectSnapshot and adds nothing else.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.Common.Models.Usermanagement.Base
{
    [DataContract]
    [Serializable]
    public abstract class BaseUsermanagementObjectSnapshot : BaseValidatableObjectSnapshot, IUserManagementObjectSnapshot
    {
        protected BaseUsermanagementObjectSnapshot(IUserManagementObject obj) : base(obj)
        {
        }
    }
}
