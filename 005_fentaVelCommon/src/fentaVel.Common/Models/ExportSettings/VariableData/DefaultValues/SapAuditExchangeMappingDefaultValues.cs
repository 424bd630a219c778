/*
 * Default field values for a SAP audit exchange mapping. They are static readonly rather than
 * const because Guid and Guid? cannot be declared const.
 */
using System;

namespace fentaVel.Common.Models.ExportSettings.VariableData.DefaultValues
{
    public static class SapAuditExchangeMappingDefaultValues
    {
        public static readonly Guid SapConnectionId = Guid.Empty;

        public static readonly string SapConnectionName = string.Empty;

        public static readonly string ActivityName = string.Empty;

        public static readonly string AnalyticName = string.Empty;

        public static readonly Guid ActivityId = Guid.Empty;

        /// <summary>
        /// AnalyticId and ParameterId are nullable and default to no value, unlike SapConnectionId
        /// and ActivityId, which always hold a Guid.
        /// </summary>
        public static readonly Guid? AnalyticId = null;

        public static readonly Guid? ParameterId = null;
    }
}
