namespace fentaVel.Common.Dtos.Recurrence.Base
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Base recurrence daily settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [KnownType(typeof(RecurrenceDailyRepeatDaysSettingsDto))]
    [KnownType(typeof(RecurrenceDailyWorkdaysSettingsDto))]
    [Serializable]
    public abstract class BaseRecurrenceDailySettingsDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseRecurrenceDailySettingsDto"/> class.
        /// </summary>
        protected BaseRecurrenceDailySettingsDto()
        {
        }

        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public abstract ERecurrenceDailySettingsDto SettingsType { get; set; }

        /// <summary>
        /// Gets or sets ObjectId.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }
    }
}
