using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Download
{
    /// <summary>
    ///     Predefined input filter values description result dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.contracts.example")]
    public sealed class PredefinedInputFilterValuesDescriptionResultDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a predefined input filter values description result dto
        /// </summary>
        public PredefinedInputFilterValuesDescriptionResultDto()
        {
            FilterValues = new List<PredefinedInputFilterValueDescriptionDto>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets the object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     Gets the template identifier
        /// </summary>
        [DataMember]
        public string TemplateId { get; set; }

        /// <summary>
        ///     Gets the data type
        /// </summary>
        [DataMember]
        public EFieldDataTypeDto DataType { get; set; }

        /// <summary>
        ///     Gets the filter values
        /// </summary>
        [DataMember]
        public List<PredefinedInputFilterValueDescriptionDto> FilterValues { get; set; }
        #endregion
    }
}
