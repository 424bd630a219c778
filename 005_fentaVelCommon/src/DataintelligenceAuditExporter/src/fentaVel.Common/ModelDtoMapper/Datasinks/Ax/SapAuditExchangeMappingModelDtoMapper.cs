/*
 * Maps lists of SAP audit-exchange mappings between snapshots and DTOs. Each mapping links a SAP
 * connection, given by id and name, to an activity, an analytic and a parameter id. The public
 * list overloads apply the private single-item converters to each element in order and return a
 * new list. ToMutableModel builds each item through ExportSettingsFactory and copies the fields
 * back, but leaves the items editable, because nothing here calls ToImmutable.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData;
using fentaVel.Common.Models.ExportSettings.VariableData.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
    public static class SapAuditExchangeMappingModelDtoMapper
    {
        private static SapAuditExchangeMappingDto ToDto(ISapAuditExchangeMappingSnapshot model)
            => new SapAuditExchangeMappingDto
            {
                ObjectId = model.ObjectId,
                SapConnectionId = model.SapConnectionId,
                SapConnectionName = model.SapConnectionName,
                ActivityName = model.ActivityName,
                AnalyticName = model.AnalyticName,
                ActivityId = model.ActivityId,
                AnalyticId = model.AnalyticId,
                ParameterId = model.ParameterId
            };

        /// <summary>
        /// A null sequence throws ArgumentNullException from Select; an empty one gives an empty
        /// list.
        /// </summary>
        public static List<SapAuditExchangeMappingDto> ToDto(IEnumerable<ISapAuditExchangeMappingSnapshot> model)
            => model.Select(ToDto).ToList();

        private static ISapAuditExchangeMapping ToMutableModel(SapAuditExchangeMappingDto dto)
        {
            // The factory receives the object id, and ObjectId is not assigned again afterwards,
            // unlike in the Ax connection mappers.
            ISapAuditExchangeMapping m = ExportSettingsFactory.SapAuditExchangeMapping(dto.ObjectId);
            m.SapConnectionId = dto.SapConnectionId;
            m.SapConnectionName = dto.SapConnectionName;
            m.ActivityName = dto.ActivityName;
            m.AnalyticName = dto.AnalyticName;
            m.ActivityId = dto.ActivityId;
            m.AnalyticId = dto.AnalyticId;
            m.ParameterId = dto.ParameterId;
            return m;
        }

        public static List<ISapAuditExchangeMapping> ToMutableModel(IEnumerable<SapAuditExchangeMappingDto> dto)
            => dto.Select(ToMutableModel).ToList();
    }
}
