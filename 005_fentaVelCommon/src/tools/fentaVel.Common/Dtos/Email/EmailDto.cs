using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Email
{
    /// <summary>
    ///     E-Mail dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class EmailDto
    {
        #region Properties
        /// <summary>
        ///     The object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Indicates whether to use email notification
        /// </summary>
        [DataMember]
        public bool UseEmailNotification { get; set; }

        /// <summary>
        ///     The server name
        /// </summary>
        [DataMember]
        public string Server { get; set; }

        /// <summary>
        ///     The username
        /// </summary>
        [DataMember]
        public string Username { get; set; }

        /// <summary>
        ///     The password
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        ///     The sender
        /// </summary>
        [DataMember]
        public string Sender { get; set; }

        /// <summary>
        ///     Subject
        /// </summary>
        [DataMember]
        public string Subject { get; set; }

        /// <summary>
        ///     The recipients
        /// </summary>
        [DataMember]
        public List<string> Recipients { get; set; } = new List<string>();
        #endregion
    }
}
