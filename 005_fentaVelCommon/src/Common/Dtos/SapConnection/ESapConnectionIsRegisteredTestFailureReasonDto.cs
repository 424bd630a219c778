/*
 * Failure reasons for a registration test: None (0, the default), NotRegistered (1), Exception (2)
 * and ErpException (3). In the reachability enum Exception is 1 instead, so the two line up only
 * by name, not by integer cast.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="ESapConnectionIsRegisteredTestFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ESapConnectionIsRegisteredTestFailureReasonDto
    {
        [EnumMember]
        None,

        [EnumMember]
        NotRegistered,

        [EnumMember]
        Exception,

        [EnumMember]
        ErpException,
    }
}
