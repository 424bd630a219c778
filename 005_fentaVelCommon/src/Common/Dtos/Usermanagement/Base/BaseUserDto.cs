/*
 * Data contract base for users. ExporterUserDto and WindowsUserDto are registered as known types,
 * so either can travel where BaseUserDto is declared. UserType is a serialized member of its own
 * and is set separately from the runtime subclass.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Usermanagement.Base
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Usermanagement.Interfaces.IUserSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [KnownType(typeof(ExporterUserDto))]
    [KnownType(typeof(WindowsUserDto))]
    public abstract class BaseUserDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public EUserTypeDto UserType { get; set; }

        [DataMember]
        public EUserRoleDto Role { get; set; }

        [DataMember]
        public string Username { get; set; }
    }
}
