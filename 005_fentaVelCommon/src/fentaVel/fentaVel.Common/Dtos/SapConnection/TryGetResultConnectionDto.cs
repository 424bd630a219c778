namespace fentaVel.Common.Dtos.SapConnection
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The try get result connection Data Transfer Object.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class TryGetResultConnectionDto
    {
        /// <summary>
        /// Gets or sets Connection.
        /// </summary>
        [DataMember]
        public ConnectionDto Connection { get; set; }
    }
}
