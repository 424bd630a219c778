using System;
using System.Linq;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.PrivacyProtection
{
    /// <summary>
    /// Enum for privacy protection level
    /// </summary>
    [DataContract(Name = "EPrivacyProtectionLevel", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/privacyprotection")]
    public enum EPrivacyProtectionLevelDto
    {
        /// <summary>
        /// No protection
        /// </summary>
        [EnumMember]
        None,
                
        /// <summary>
        /// Anonymisation of the datastream
        /// </summary>
        [EnumMember]
        Anonymisation,

        /// <summary>
        /// Pseudonymisation of the datastream
        /// </summary>
        [EnumMember]
        Pseudonymisation,

        /// <summary>
        /// Exclusion of columns from the datastream 
        /// </summary>
        [EnumMember]
        Excluding
    }
}
