/*
 * Progress states exchanged by name: Pending (0), Running (1), then Success, Failure, Skipped and
 * Aborted (2 to 5). Pending is what an unset field of this type holds.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Entities.SapConnection.EProgressState"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EProgressStateDto
    {
        [EnumMember]
        Pending,

        [EnumMember]
        Running,

        [EnumMember]
        Success,

        [EnumMember]
        Failure,

        [EnumMember]
        Skipped,

        [EnumMember]
        Aborted
    }
}
