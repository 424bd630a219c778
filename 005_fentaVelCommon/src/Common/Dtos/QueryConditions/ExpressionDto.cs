using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.QueryConditions
{
    /// <summary>
    /// Data transfer object for expressions
    /// </summary>
    [DataContract(Name = "Expression", Namespace = "http://schemas.dataintake.example/exportservice/2013/02/queryconditions")]
    public class ExpressionDto : BaseConditionDto
    {
        #region Properties
        /// <summary>
        /// First operand
        /// </summary>
        [DataMember]
        public BaseConditionDto ConditionOne { get; set; }

        /// <summary>
        /// Second operand
        /// </summary>
        [DataMember]
        public BaseConditionDto ConditionTwo { get; set; }

        /// <summary>
        /// Logical operator type
        /// </summary>
        [DataMember]
        public ELogicalOperatorTypeDto LogicalOperator { get; set; }

        /// <summary>
        /// Has surrounding brackets
        /// </summary>
        [DataMember]
        public bool HasBrackets { get; set; }
        #endregion
    }
}
