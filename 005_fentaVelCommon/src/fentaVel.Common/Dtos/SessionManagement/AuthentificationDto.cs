/*
 * Data contract carrying an object id and a user as a nested BaseUserDto. Both are data members
 * and so both are serialized, and nothing here requires User to be set.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Usermanagement.Base;

namespace fentaVel.Common.Dtos.SessionManagement
{
    /// <summary>
    ///     <see cref="fentaVel.Common.Models.Sessionmanagement.Interfaces.IAuthentificationSnapshot"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class AuthentificationDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public BaseUserDto User { get; set; }
    }
}
