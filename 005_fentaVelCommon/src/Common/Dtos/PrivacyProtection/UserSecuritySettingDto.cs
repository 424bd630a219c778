using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.PrivacyProtection
{
    /// <summary>
    /// Data transfer object of an user setting
    /// </summary>
    [DataContract(Name = "UserSecuritySetting", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/privacyprotection")]
    public class UserSecuritySettingDto
    {
        /// <summary>
        /// Database-internal identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Current used username
        /// </summary>
        [DataMember]
        public string Username { get; set; }

        /// <summary>
        /// Used security level 
        /// </summary>
        [DataMember]
        public int SecurityLevel { get; set; }

        /// <summary>
        /// Indicates if standard user sercurity password should be used
        /// </summary>
        [DataMember]
        public bool UseStandardSecurityPassword { get; set; }

        /// <summary>
        /// Cerrent used user password
        /// </summary>
        [DataMember]
        public string StandardSecurityPassword { get; set; }

        // ReSharper restore InconsistentNaming
    }
}
