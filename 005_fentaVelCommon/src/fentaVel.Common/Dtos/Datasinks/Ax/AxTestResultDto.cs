/*
 * Collects the outcome of a test run as a list of AxTestResultRecordDto entries under one
 * ObjectId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    /// <summary>
    ///     A data transfer object (DTO) for AX test result data.
    /// </summary>
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class AxTestResultDto
    {
        /// <summary>
        /// TestRecords starts empty so records can be appended without a null check;
        /// deserialization fills it from the payload instead.
        /// </summary>
        public AxTestResultDto()
        {
            TestRecords = new List<AxTestResultRecordDto>();
        }
        
        [DataMember(IsRequired = false)]
        public Guid ObjectId { get; set; }
        
        [DataMember]
        public List<AxTestResultRecordDto> TestRecords { get; set; }
    }
}
