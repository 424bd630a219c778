using fentaVel.Common.Models.Datasinks.MsSqlManagement.Interfaces;
using fentaVel.Common.Models.Interfaces;
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Models.Datasinks.MsSqlManagement.Base
{
    /// <summary>
    /// Abstract base class for mutable sql server authentifications <br /><br />
    /// !!IMPORTANT!!: The serialization of this object must be unique!
    /// </summary>
    public abstract class BaseMsSqlServerAuthentification :
        BaseMsSqlManagementObject,
        IMsSqlServerAuthentification
    {
        /// <summary>
        /// <see cref="IMsSqlServerAuthentification.AuthentificationType"/>
        /// </summary>
        public abstract EMsSqlServerAuthentification AuthentificationType { get; }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="objectId">Object id</param>
        protected BaseMsSqlServerAuthentification(Guid objectId)
            : base(objectId)
        { }

        /// <summary>
        /// Used by constructor when using immutable part to create mutable part
        /// </summary>
        /// <param name="snapshot">Immutable part which shall be used to create the mutable part</param>
        protected BaseMsSqlServerAuthentification(IMsSqlServerAuthentificationSnapshot snapshot)
            : base(snapshot)
        { }

        /// <summary>
        /// <see cref="IContraVarianceConvertibleMutable{T}.ToImmutable"/>
        /// </summary>
        public abstract void ToImmutable(out IMsSqlServerAuthentificationSnapshot immutable);
    }

    /// <summary>
    /// Abstract base class for immutable sql server authentifications
    /// </summary>
    [DataContract]
    public abstract class BaseMsSqlServerAuthentificationSnapshot :
        BaseMsSqlManagementObjectSnapshot,
        IMsSqlServerAuthentificationSnapshot
    {
        /// <summary>
        /// <see cref="IMsSqlServerAuthentificationSnapshot.AuthentificationType"/>
        /// </summary>
        public abstract EMsSqlServerAuthentification AuthentificationType { get; }

        /// <summary>
        /// Create a snapshot from a mutable object
        /// </summary>
        /// <param name="obj">Object to create snapshot from</param>
        protected BaseMsSqlServerAuthentificationSnapshot(IMsSqlServerAuthentification obj)
            : base(obj)
        { }

        /// <summary>
        /// <see cref="IContraVarianceConvertibleImmutable{T}.ToMutableObject"/>
        /// </summary>
        public abstract void ToMutableObject(out IMsSqlServerAuthentification mutableObject);
    }
}
