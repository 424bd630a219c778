using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.PrivacyProtection
{
    /// <summary>
    /// Enum for privacy protection tier 
    /// </summary>
    [DataContract(Name = "EPrivacyProtectionTier", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/privacyprotection")]
    public enum EPrivacyProtectionTierDto
    {
        /// <summary>
        /// No protection
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// Global privacy protection tier
        /// </summary>
        [EnumMember]
        Global,

        /// <summary>
        /// Connection privacy protection tier
        /// </summary>
        [EnumMember]
        Connection,

        /// <summary>
        /// User privacy protection tier
        /// </summary>
        [EnumMember]
        User
    }
}
