/*
 * Returns the outcome of a parse as three serialized members: a failure reason enum, a dictionary
 * of Table objects keyed by string, and an exception message string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using fentaVel.Common.Models.AclParsing;

namespace fentaVel.Common.Dtos.AclParsing
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class ParseAclResultDto
    {
        /// <summary>
        /// No default is assigned, so a receiver sees the enum's zero value whenever the sender
        /// never set it.
        /// </summary>
        [DataMember]
        public EParseAclFailureReasonDto FailureReason { get; set; }

        [DataMember]
        public Dictionary<string, Table> Result { get; set; }
        
        [DataMember]
        public string ExceptionMessage { get; set; }
    }
}
