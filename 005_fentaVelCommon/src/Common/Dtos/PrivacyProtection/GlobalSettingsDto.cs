using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.PrivacyProtection
{
    /// <summary>
    /// Data transfer object for global settings
    /// </summary>
    [DataContract(Name = "GlobalSettings", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/privacyprotection")]
    public class GlobalSettingsDto
    {
        /// <summary>
        /// Database-internal identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        // ReSharper disable InconsistentNaming

        /// <summary>
        /// Used security level
        /// </summary>
        [DataMember]
        public int SecurityLevel { get; set; }

        /// <summary>
        /// Indicated if a global password is used for settings 
        /// </summary>
        [DataMember]
        public bool UseGlobalPassword { get; set; }

        /// <summary>
        /// Global password for settings 
        /// </summary>
        [DataMember]
        public string GlobalSecurityPassword { get; set; }

        // ReSharper restore InconsistentNaming
    }
}
