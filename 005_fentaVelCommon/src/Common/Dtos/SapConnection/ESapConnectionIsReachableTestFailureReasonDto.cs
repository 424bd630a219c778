/*
 * Failure reasons for a reachability test, exchanged by name: None (0, the default), Exception
 * (1), ErpException (2) and InvalidCredentials (3). The last one is the reason this enum adds
 * beyond the installation-number enum.
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="ESapConnectionIsReachableTestFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ESapConnectionIsReachableTestFailureReasonDto 
    {
        [EnumMember]
        None, 

        [EnumMember]
        Exception,

        [EnumMember]
        ErpException,

        [EnumMember]
        InvalidCredentials
    }
}
