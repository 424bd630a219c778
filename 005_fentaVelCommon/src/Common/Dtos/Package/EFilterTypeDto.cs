/*
 * Names the kinds of package filter exchanged by name over a data contract, with implicit values
 * from DateTimeFix at 0 to StringEmpty at 11. Adding a member anywhere but the end shifts the
 * numbers of all later members. Name-based XML is unaffected, but integer casts and stored numbers
 * are not.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Package
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Entities.Package.EFilterType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://exporter-vendor.example")]
    public enum EFilterTypeDto
    {
        [EnumMember]
        DateTimeFix,

        [EnumMember]
        DateTimeRangeFix,

        [EnumMember]
        Input,

        [EnumMember]
        NumericFix,

        [EnumMember]
        NumericRangeFix, 

        [EnumMember]
        Predefined,

        [EnumMember]
        Schedule,

        [EnumMember]
        Script,

        [EnumMember]
        StringFix,

        [EnumMember]
        StringRangeFix,

        [EnumMember]
        StringNotEmpty,

        [EnumMember]
        StringEmpty,
    }
}
