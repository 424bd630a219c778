/*
 * Data contract carrying a version and a build as free strings under an object id. No format is
 * checked here, so any text, including null, is accepted.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Version
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Version.Interfaces.IVersionSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class VersionDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string Build { get; set; }
    }
}
