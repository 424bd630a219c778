namespace fentaVel.Common.Dtos.Recurrence
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.Recurrence.Base;

    /// <summary>
    /// Recurrence none deferred settings Data Transfer Object.
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class RecurrenceNoneDeferredSettingsDto : BaseRecurrenceNoneSettingsDto
    {
        /// <summary>
        /// Gets or sets SettingsType.
        /// </summary>
        [DataMember]
        public override ERecurrenceNoneSettingsDto SettingsType
        {
            get
            {
                return ERecurrenceNoneSettingsDto.Deferred;
            }

            set
            {
                _ = value;
            }
        }
    }
}
