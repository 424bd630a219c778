using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.PrivacyProtection
{
    /// <summary>
    /// Data transfer object for privacy protection result
    /// </summary>
    [DataContract(Name = "PrivacyProtectionResultingSettings", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/privacyprotection")]
    public class PrivacyProtectionResultingSettingsDto
    {
        #region Properties

        /// <summary>
        /// Database-internal identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Value of privacy protection level
        /// </summary>
        [DataMember]
        public EPrivacyProtectionLevelDto PrivacyProtectionLevel { get; set; }

        /// <summary>
        /// Value of privacy protection tier
        /// </summary>
        [DataMember]
        public EPrivacyProtectionTierDto PrivacyProtectionTier { get; set; }

        /// <summary>
        /// Indicated if password is necessary 
        /// </summary>
        [DataMember]
        public bool NeedPassword { get; set; }
        #endregion
    }
}
