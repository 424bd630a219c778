namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence type Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceDto
    {
        /// <summary>
        /// Gets or sets ObjectId.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Gets or sets RunTime.
        /// </summary>
        [DataMember]
        public DateTime? RunTime { get; set; }

        /// <summary>
        /// Gets or sets TerminationDate.
        /// </summary>
        [DataMember]
        public DateTime? TerminationDate { get; set; }

        /// <summary>
        /// Gets or sets RecurrenceType.
        /// </summary>
        [DataMember]
        public BaseRecurrenceTypeDto RecurrenceType { get; set; }
    }
}
