namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence type daily Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceTypeDailyDto : BaseRecurrenceTypeDto
    {
        /// <summary>
        /// Gets or sets Settings.
        /// </summary>
        [DataMember]
        public BaseRecurrenceDailySettingsDto Settings { get; set; }

        /// <summary>
        /// Gets or sets RecurrenceType.
        /// </summary>
        [DataMember]
        public override ERecurrenceTypeDto RecurrenceType
        {
            get
            {
                return ERecurrenceTypeDto.Daily;
            }

            set
            {
                _ = value;
            }
        }
    }
}
