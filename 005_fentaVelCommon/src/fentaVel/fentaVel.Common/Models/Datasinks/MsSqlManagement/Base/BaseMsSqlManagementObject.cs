using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Interfaces;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Base
{
    /// <summary>
    /// Abstract base class for mutable mssql management objects <br /><br />
    /// !!IMPORTANT!!: The serialization of this object must be unique!
    /// </summary>
    public abstract class BaseMsSqlManagementObject : BaseValidatableObject, IMsSqlManagementObject
    {
        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="objectId">Object id</param>
        protected BaseMsSqlManagementObject(Guid objectId)
            : base(objectId)
        { }

        /// <summary>
        /// Used by constructor when using immutable part to create mutable part
        /// </summary>
        /// <param name="snapshot">Immutable part which shall be used to create the mutable part</param>
        protected BaseMsSqlManagementObject(IImmutableObject snapshot)
            : base(snapshot)
        { }
    }

    /// <summary>
    /// Abstract base class for immutable mssql management objects
    /// </summary>
    [DataContract]
    public abstract class BaseMsSqlManagementObjectSnapshot :
        BaseValidatableObjectSnapshot,
        IMsSqlManagementObjectSnapshot
    {
        /// <summary>
        /// Create a snapshot from a mutable object
        /// </summary>
        /// <param name="obj">Object to create snapshot from</param>
        protected BaseMsSqlManagementObjectSnapshot(IObject obj)
            : base(obj)
        { }
    }
}
