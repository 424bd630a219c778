namespace fentaVel.Common.Dtos.Recurrence.Base
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Base recurrence monthly settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [KnownType(typeof(RecurrenceMonthlyFixDayInMonthSettingsDto))]
    [KnownType(typeof(RecurrenceMonthlyFluentDayInMonthSettingsDto))]
    [Serializable]
    public abstract class BaseRecurrenceMonthlySettingsDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseRecurrenceMonthlySettingsDto"/> class.
        /// </summary>
        protected BaseRecurrenceMonthlySettingsDto()
        {
        }

        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public abstract ERecurrenceMonthlySettingsDto SettingsType { get; set; }

        /// <summary>
        /// Gets or sets ObjectId.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Gets or sets Monthly Count. 
        /// </summary>
        [DataMember]
        public int MonthCount { get; set; }
    }
}
