namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence type yearly Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceTypeYearlyDto : BaseRecurrenceTypeDto
    {
        /// <summary>
        /// Gets or sets RecurrenceType.
        /// </summary>
        [DataMember]
        public override ERecurrenceTypeDto RecurrenceType
        {
            get
            {
                return ERecurrenceTypeDto.Yearly;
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
        public BaseRecurrenceYearlySettingsDto Settings { get; set; }
    }
}
