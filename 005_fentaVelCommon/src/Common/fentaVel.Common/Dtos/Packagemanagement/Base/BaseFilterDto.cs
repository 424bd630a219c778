/*
 * Abstract root of the package filters, with twelve concrete filter types registered as known
 * types so that base-typed members round-trip through the serializer. Every filter has an id, a
 * name and a description. Subclasses decide which of the required flag, data type, scope and
 * filter type are fixed and which stay settable.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Packagemanagement.Base
{
    /// <summary>
    /// A new filter class must be added to this list, or it cannot be deserialized where a
    /// BaseFilterDto is expected.
    /// </summary>
    [Serializable]
    [KnownType(typeof(InputFilterDto))]
    [KnownType(typeof(ScheduleFilterDto))]
    [KnownType(typeof(StringFixFilterDto))]
    [KnownType(typeof(DateTimeFixFilterDto))]
    [KnownType(typeof(NumericFixFilterDto))]
    [KnownType(typeof(StringRangeFixFilterDto))]
    [KnownType(typeof(DateTimeRangeFixFilterDto))]
    [KnownType(typeof(NumericRangeFixFilterDto))]
    [KnownType(typeof(PredefinedInputFilterDto))]
    [KnownType(typeof(ScriptFilterDto))]
    [KnownType(typeof(StringNotEmptyFilterDto))]
    [KnownType(typeof(StringEmptyFilterDto))]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public abstract class BaseFilterDto
    {
        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String Description { get; set; }

        /// <summary>
        /// Abstract so that each filter states whether it is mandatory. Some subclasses pin it to
        /// true, and ScriptFilterDto leaves it settable.
        /// </summary>
        [DataMember]
        public abstract bool IsRequired { get; set; }

        [DataMember]
        public abstract EFieldDataTypeDto DataType { get; set; }

        [DataMember]
        public abstract EFilterScopeDto Scope { get; set; }

        [DataMember]
        public abstract EFilterTypeDto FilterType { get; set; }
    }
}
