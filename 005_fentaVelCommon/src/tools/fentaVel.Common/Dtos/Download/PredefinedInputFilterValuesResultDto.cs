using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Download
{
    /// <summary>
    ///     Predefined input filter values result dto
    /// </summary>
    [System.Serializable]
    [DataContract(Namespace = "http://www.contracts.example")]
    public sealed class PredefinedInputFilterValuesResultDto
    {
        #region Constructors
        /// <summary>
        ///     Creates a predefined input filter values result dto
        /// </summary>
        public PredefinedInputFilterValuesResultDto()
        {
            FilterValues = new List<string>();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets the object identifier
        /// </summary>
        [DataMember]
        public System.Guid ObjectId { get; set; }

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
        public List<string> FilterValues { get; set; }
        #endregion
    }
}
