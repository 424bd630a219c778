/*
 * Converts string range fix filters between snapshot models and DTOs. ToDto reads a snapshot and
 * converts its data type, scope and filter clause through extension ToDto calls. It also copies
 * each value pair into a StringTupleDto. ToModel builds a mutable filter through ToMutableModel
 * and then turns it into a snapshot, so both model-building directions share the same construction
 * steps.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using System;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class StringRangeFixFilterModelDtoMapper
    {
        public static StringRangeFixFilterDto ToDto(IStringRangeFixFilterSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            var dto = new StringRangeFixFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto(),
            };
            // Each model pair becomes a new StringTupleDto with the same ObjectId, Item1 and
            // Item2, and these are appended to the DTO's existing Values list rather than
            // replacing it.
            dto.Values.AddRange(model.Values.Select(x => new StringTupleDto
                {ObjectId = x.ObjectId, Item1 = x.Item1, Item2 = x.Item2}));
            return dto;
        }

        public static IStringRangeFixFilterSnapshot ToModel(StringRangeFixFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The cast assumes the factory-made filter implements IConvertibleMutable for these
            // two interfaces; if it does not, the cast throws InvalidCastException.
            return ((IConvertibleMutable<IStringRangeFixFilterSnapshot, IStringRangeFixFilter>) ToMutableModel(dto))
                .ToImmutable();
        }

        public static IStringRangeFixFilter ToMutableModel(StringRangeFixFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var model = PackageManagementFactory.StringRangeFixFilter(dto.ObjectId);
            model.Name = dto.Name;
            // ToList runs the projection at once, so Add receives a finished list of MutableTuple
            // objects rather than a deferred query over the DTO.
            model.Add(dto.Values.Select(x => new MutableTuple<string>(x.ObjectId) { Item1 = x.Item1, Item2 = x.Item2 }).ToList());
            return model;
        }
    }
}
