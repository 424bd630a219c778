/*
 * Mutable mapping from an SAP connection to an activity and an analytic, identified by both Guids
 * and names. It is validatable, converts to ISapAuditExchangeMappingSnapshot, and compares by
 * value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface ISapAuditExchangeMapping : IEquatable<ISapAuditExchangeMapping>, IValidatableObject, IContraVarianceConvertibleMutable<ISapAuditExchangeMappingSnapshot>,
    IConvertibleMutable<ISapAuditExchangeMappingSnapshot, ISapAuditExchangeMapping>
{
    Guid SapConnectionId { get; set; }
    string SapConnectionName { get; set; }
    string ActivityName { get; set; }
    string AnalyticName { get; set; }
    Guid ActivityId { get; set; }
    /// <summary>
    /// Nullable, unlike ActivityId, so a mapping may have no analytic or parameter id.
    /// </summary>
    Guid? AnalyticId { get; set; }
    Guid? ParameterId { get; set; }
}
