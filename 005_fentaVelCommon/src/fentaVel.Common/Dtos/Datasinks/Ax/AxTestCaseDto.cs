/*
 * Supplies the inputs for a test run: an API connection, a database connection and a separate
 * Repository string, keyed by ObjectId.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    /// <summary>
    ///     A data transfer object (DTO) for AX test case data.
    /// </summary>
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class AxTestCaseDto
    {
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }
        
        [DataMember]
        public AxApiConnectionDto Api { get; set; }
        
        [DataMember]
        public AxDbConnectionDto Database { get; set; }
        
        /// <summary>
        /// This Repository belongs to the test case itself and is distinct from the Repository
        /// inside Database.
        /// </summary>
        [DataMember]
        public string Repository { get; set; }
    }
}
