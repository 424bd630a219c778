/*
 * Two connection kinds exchanged by name over a data contract: NetweaverRfc with implicit value 0,
 * which is also the default, and ClassicRfc with 1.
 */
using System;
using System.Runtime.Serialization;


namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="EConnectionType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EConnectionTypeDto
    {
        [EnumMember]
        NetweaverRfc,

        [EnumMember]
        ClassicRfc 
    }
}
