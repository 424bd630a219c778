/*
 * Converts SAP table descriptions, including their nested field lists, between snapshot models and
 * DTOs. Outbound copies name and description and converts the fields through a ToDto extension.
 * Inbound builds a mutable table from the factory, adds mutable fields to it, and only then
 * freezes the whole table with ToImmutable.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapData;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SapTableModelDtoMapper
    {
        public static List<SapTableDto> ToDto(IEnumerable<ISapTableSnapshot> model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return model.Select(ToDto).ToList();
        }
        public static SapTableDto ToDto(ISapTableSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new SapTableDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                Description = model.Description,
                Fields = model.Fields.ToDto(),
            };
        }
        public static List<ISapTableSnapshot> ToModel(IEnumerable<SapTableDto> dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            return dto.Select(ToModel).ToList();
        }
        public static ISapTableSnapshot ToModel(SapTableDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // Freezing happens once, on the finished table, after its fields have been attached.
            return ToMutableModel(dto).ToImmutable();
        }

        private static ISapTable ToMutableModel(SapTableDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var ret = SapDataFactory.Table(dto.ObjectId);
            ret.Name = dto.Name;
            ret.Description = dto.Description;
            // Fields are converted to mutable form, not to snapshots, because they are added to
            // the still-mutable table, which ToModel freezes afterwards.
            ret.Add(dto.Fields.ToMutableModel());
            return ret;
        }
    }
}
