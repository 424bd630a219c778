namespace fentaVel.Common.Dtos.SapData
{
    using System;
    using System.Runtime.Serialization;

    using fentaVel.Common.Dtos.SapConnection;

    /// <summary>
    /// Sap Field Data Transfer Object
    /// </summary>
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    [Serializable]
    public sealed class SapFieldDto
    {
        /// <summary>
        /// Gets or sets Id.
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Gets or sets RfcFunctionType.
        /// </summary>
        [DataMember]
        public ERfcFunctionTypeDto RfcFunctionType { get; set; }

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
        /// Gets or sets SapIntType.
        /// </summary>
        [DataMember]
        public string SapIntType { get; set; }

        /// <summary>
        /// Gets or sets SapDataType.
        /// </summary>
        [DataMember]
        public string SapDataType { get; set; }

        /// <summary>
        /// Gets or sets IsKeyField.
        /// </summary>
        [DataMember]
        public bool IsKeyField { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether HasToBeCrypted.
        /// </summary>
        [DataMember]
        public bool HasToBeCrypted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether field is excluded by privacy protection
        /// </summary>
        [DataMember]
        public bool IsExcludedByPrivacyProtection { get; set; }

        /// <summary>
        /// Gets or sets Index.
        /// </summary>
        [DataMember]
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets Length.
        /// </summary>
        [DataMember]
        public int Length { get; set; }

        /// <summary>
        /// Gets or sets Offset.
        /// </summary>
        [DataMember]
        public int Offset { get; set; }

        /// <summary>
        /// Gets or sets Decimals.
        /// </summary>
        [DataMember]
        public int Decimals { get; set; }

        /// <summary>
        /// Gets or sets CryptedLength.
        /// </summary>
        [DataMember]
        public int CryptedLength { get; set; }

        /// <summary>
        /// Gets or sets CryptedOffset.
        /// </summary>
        [DataMember]
        public int CryptedOffset { get; set; }
    }
}
