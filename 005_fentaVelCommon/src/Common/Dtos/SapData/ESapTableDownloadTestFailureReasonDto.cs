/*
 * Failure reasons for a table download test, exchanged by name over a data contract: None (0, the
 * default), TableNotFound (1), ErpException (2) and Exception (3).
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapData
{
    /// <summary>
    ///     <see cref="ESapTableDownloadTestFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ESapTableDownloadTestFailureReasonDto 
    {
        [EnumMember]
        None, 
        
        [EnumMember]
        TableNotFound,
        
        [EnumMember]
        ErpException,

        [EnumMember]
        Exception,

    }
}
