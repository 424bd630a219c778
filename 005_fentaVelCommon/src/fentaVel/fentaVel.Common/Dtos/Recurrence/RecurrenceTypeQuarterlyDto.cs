namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence type quarterly Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceTypeQuarterlyDto : BaseRecurrenceTypeDto
    {
        /// <summary>
        /// Gets or sets RecurrenceType.
        /// </summary>
        [DataMember]
        public override ERecurrenceTypeDto RecurrenceType
        {
            get
            {
                return ERecurrenceTypeDto.Quarterly;
            }

            set
            {
                _ = value;
            }
        }

        /// <summary>
        /// Gets or sets Settings.
        /// </summary>
        [DataMember]
        public BaseRecurrenceQuarterlySettingsDto Settings { get; set; }
    }
}
