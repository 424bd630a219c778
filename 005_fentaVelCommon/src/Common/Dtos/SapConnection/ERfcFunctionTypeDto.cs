/*
 * Function kinds exchanged by name: Standard (0), Extended (1) and Three (2). Standard is the
 * default of an unset field.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.SapConnection
{
    /// <summary>
    ///     <see cref="ERfcFunctionType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ERfcFunctionTypeDto
    {
        [EnumMember]
        Standard,

        [EnumMember]
        Extended,

        [EnumMember]
        Three,
    }
}
