/*
 * Failure reasons for retrieving a table, exchanged by name and numbered in declared order: None
 * 0, RfcNotFound 1, NotFound 2, AppendStructure 3, Structure 4, ErpException 5 and Exception 6.
 * None is the default of an unset field.
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapData
{
    /// <summary>
    ///     <see cref="ESapTableRetrievingFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ESapTableRetrievingFailureReasonDto
    {
        [EnumMember]
        None, 
        
        [EnumMember]
        RfcNotFound,
        
        [EnumMember]
        NotFound, 
        
        [EnumMember]
        AppendStructure, 
        
        [EnumMember]
        Structure, 
        
        [EnumMember]
        ErpException,

        [EnumMember]
        Exception,
    }
}
