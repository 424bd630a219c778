/*
 * Failure reasons for a table get test. It has the same names and values as the download test
 * enum: None 0, TableNotFound 1, ErpException 2 and Exception 3.
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapData
{
    /// <summary>
    ///     <see cref="ESapTableGetTestFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ESapTableGetTestFailureReasonDto 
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
