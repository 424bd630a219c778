/*
 * Failure reasons when connecting for an export, exchanged by name: None (0, the default),
 * NoExportInformation (1), RecoverableException (2), ErpException (3) and Exception (4).
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapData
{
    /// <summary>
    ///     <see cref="EConnectForExportFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EConnectForExportFailureReasonDto 
    {
        [EnumMember]
        None, 
        
        [EnumMember]
        NoExportInformation, 
        
        [EnumMember]
        RecoverableException, 
        
        [EnumMember]
        ErpException,

        [EnumMember]
        Exception,
    }
}
