namespace fentaVel.Common.Dtos.Recurrence.Base
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Base recurrence none settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [KnownType(typeof(RecurrenceNoneAtOnceSettingsDto))]
    [KnownType(typeof(RecurrenceNoneDeferredSettingsDto))]
    [Serializable]
    public abstract class BaseRecurrenceNoneSettingsDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseRecurrenceNoneSettingsDto"/> class.
        /// </summary>
        protected BaseRecurrenceNoneSettingsDto()
        {
        }

        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public abstract ERecurrenceNoneSettingsDto SettingsType { get; set; }

        /// <summary>
        /// Gets or sets ObjectId.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }
    }
}
