/*
 * User roles exchanged by name: Administrator (0), User (1), ManagementUser (2) and None (3). None
 * is not the default: an unset field of this type reads as Administrator.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Usermanagement
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public enum EUserRoleDto
    {
        [EnumMember]
        Administrator,

        [EnumMember]
        User,

        [EnumMember]
        ManagementUser,

        [EnumMember]
        None
    }
}
