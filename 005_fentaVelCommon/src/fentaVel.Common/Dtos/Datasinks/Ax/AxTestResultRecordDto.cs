/*
 * Describes one test outcome: which item was tested, whether it succeeded, and an optional error
 * code plus a message for failure detail.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Exceptions;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class AxTestResultRecordDto
    {
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }

        [DataMember]
        public EAxTestItemDto TestItem { get; set; }

        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// Nullable so a record can carry no error code at all rather than a defaulted enum value.
        /// </summary>
        [DataMember]
        public ExceptionErrorCodes? ExceptionErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
