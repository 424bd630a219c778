/*
 * Data-contract enum pairing each value kind (date-time, numeric, string) with its range form.
 * Members are numbered 0 to 5 by position, so DateTime is the default and a member inserted
 * mid-list would renumber the later ones.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadRequest.Base
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Models.DownloadRequest.EInputFilterSubType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EInputFilterSubTypeDto
    {
        [EnumMember]
        DateTime,

        [EnumMember]
        DateTimeRange,

        [EnumMember]
        Numeric,

        [EnumMember]
        NumericRange,

        [EnumMember]
        String,

        [EnumMember]
        StringRange
    }
}
