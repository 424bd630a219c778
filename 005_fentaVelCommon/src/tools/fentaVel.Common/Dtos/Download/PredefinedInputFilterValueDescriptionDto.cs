using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.Download
{
    /// <summary>
    ///     Predefined input filter value description dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.contracts.example")]
    public sealed class PredefinedInputFilterValueDescriptionDto
    {
        #region Properties
        /// <summary>
        ///     The object identifier
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        ///     The value
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        ///     The description
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        #endregion
    }
}
