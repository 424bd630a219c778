using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Packagemanagement
{
    /// <summary>
    /// Data transfer object for datetime values filter
    /// </summary>
    [DataContract(Name = "DateTimeFixFilter", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/packagemanagement")]
    public class DateTimeFixFilterDto : FilterDto
    {
        /// <summary>
        /// Datetime values
        /// </summary>
        [DataMember]
        public List<DateTime> Values { get; set; } = new List<DateTime>();
    }
}
