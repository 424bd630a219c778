/*
 * Failure reasons for reading an installation number, exchanged by name. None is value 0 and so
 * the default, followed by Exception (1) and ErpException (2).
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="ESapConnectionInstallationNumberExtractionFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum ESapConnectionInstallationNumberExtractionFailureReasonDto 
    {
        [EnumMember]
        None, 

        [EnumMember]
        Exception,

        [EnumMember]
        ErpException
    }
}
