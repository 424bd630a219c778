/*
 * Failure reasons for an export result: None 0, NoExportInformation 1, NotConnected 2,
 * RecoverableException 3, Exception 4 and ErpException 5. The connect-for-export enum puts
 * ErpException before Exception, so values move between the two correctly only by name.
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapData
{
    /// <summary>
    ///     <see cref="ESapExportResultFailureReason"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ESapExportResultFailureReasonDto
    {
        [EnumMember]
        None,

        [EnumMember]
        NoExportInformation,

        [EnumMember]
        NotConnected,

        [EnumMember]
        RecoverableException,

        [EnumMember]
        Exception,

        [EnumMember]
        ErpException,
    }
}
