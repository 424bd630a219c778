namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The Table Data Transfer Object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class SapTableDto
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SapTableDto"/> class.
        /// </summary>
        public SapTableDto()
        {
            this.Fields = new List<SapFieldDto>();
        }

        /// <summary>
        /// Gets or sets Id.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets Description.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets Fields.
        /// </summary>
        [DataMember]
        public List<SapFieldDto> Fields { get; set; }
    }
}
