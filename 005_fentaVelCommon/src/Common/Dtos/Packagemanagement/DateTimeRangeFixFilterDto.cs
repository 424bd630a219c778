using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement
{
    /// <summary>
    /// Data transfer object for datetime values filter
    /// </summary>
    [DataContract(Name = "DateTimeRangeFixFilter", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/packagemanagement")]
    public class DateTimeRangeFixFilterDto : FilterDto
    {
        /// <summary>
        /// DateTimeTuple value list of value ranges
        /// </summary>
        [DataMember]
        public List<DateTimeTupleDto> Values { get; set; } = new List<DateTimeTupleDto>();
        
    }
}
