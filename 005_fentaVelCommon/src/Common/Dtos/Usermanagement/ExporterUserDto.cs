/*
 * The exporter user kind. It adds only PasswordHash, a serialized string, to the base members.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Usermanagement.Base;

namespace fentaVel.Common.Dtos.Usermanagement
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Usermanagement.Interfaces.IExporterUserSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class ExporterUserDto : BaseUserDto
    {
        [DataMember]
        public string PasswordHash { get; set; }
    }
}
