/*
 * Data-contract enum marking recurrence values as Static or Dynamic. Members serialize by name,
 * and Static, being 0, is the default.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadRequest.Base
{
    /// <summary>
    ///     see <see cref="fentaVel.Common.Models.DownloadRequest.ERecurrenceValuesType"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum ERecurrenceValuesTypeDto
    {
        [EnumMember]
        Static,

        [EnumMember]
        Dynamic
    }
}
