/*
 * Names which step failed when export information was set, exchanged by name: None (0, the
 * default), Connection (1), SapTable (2), ReadTableExportSettings (3) and Other (4).
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapData
{
    /// <summary>
    ///     <see cref="ESetExportInformationFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ESetExportInformationFailureReasonDto 
    {
        [EnumMember]
        None, 

        [EnumMember]
        Connection, 
        
        [EnumMember]
        SapTable, 

        [EnumMember]
        ReadTableExportSettings,

        [EnumMember]
        Other
    }
}
