using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.Packagemanagement
{
    /// <summary>
    /// Data transfer object for dependency associations
    /// </summary>
    [DataContract(Name = "DependencyAssociation", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/packagemanagement")]
    public class DependencyAssociationDto
    {
        #region Properties

        /// <summary>
        /// Database-internal identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }
        
        /// <summary>
        /// Table
        /// </summary>
        [DataMember]
        public TableDto Table { get; set; }

        /// <summary>
        /// Fields
        /// </summary>
        [DataMember]
        public List<DependencyFieldAssociationDto> DependencyFieldAssociations { get; set; }
     
        #endregion

    }
}
