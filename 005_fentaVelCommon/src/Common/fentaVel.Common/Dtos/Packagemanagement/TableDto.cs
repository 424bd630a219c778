/*
 * Describes one table in a package, made up of its name and alias, the chosen field names,
 * dependencies on other tables and the filters attached through FilterAssociationDto. There is
 * also a flag for selecting the maximum set of fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Packagemanagement
{
    [Serializable]
    [DataContract(Namespace = "http://www.exporter-vendor.example")]
    public sealed class TableDto
    {
        /// <summary>
        /// Starts all three collections empty for objects built in code, so callers can add to them
        /// without a null check. DataContractSerializer does not run this constructor when
        /// deserializing.
        /// </summary>
        public TableDto()
        {
            Fields = new List<string>();
            Dependencies = new List<DependencyDto>();
            FilterAssociations = new List<FilterAssociationDto>();
        }

        [DataMember]
        public Guid ObjectId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Alias { get; set; }

        [DataMember]
        public bool SelectMaxFields { get; set; }

        [DataMember]
        public List<string> Fields { get; set; }

        [DataMember]
        public List<DependencyDto> Dependencies { get; set; }

        [DataMember]
        public List<FilterAssociationDto> FilterAssociations { get; set; }
    }
}
