/*
 * Read-only form of ISapAuditExchangeMapping with the same seven members as getters. AnalyticId
 * and ParameterId may be null. ToMutableObject converts back to the mutable mapping, and
 * comparison is by value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

public interface ISapAuditExchangeMappingSnapshot : IEquatable<ISapAuditExchangeMappingSnapshot>, IImmutableObject, IContraVarianceConvertibleImmutable<ISapAuditExchangeMapping>,
    IConvertibleImmutable<ISapAuditExchangeMappingSnapshot, ISapAuditExchangeMapping>
{
    Guid SapConnectionId { get; }
    string SapConnectionName { get; }
    string ActivityName { get; }
    string AnalyticName { get; }
    Guid ActivityId { get; }
    Guid? AnalyticId { get; }
    Guid? ParameterId { get; }
}
