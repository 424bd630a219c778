/*
 * Maps numeric range filters, whose values are pairs, between snapshots, DTOs and mutable models.
 * Each pair is copied field by field, keeping its ObjectId, Item1 and Item2: outgoing pairs become
 * NumericTupleDto and incoming ones become MutableTuple<string>. ToModel creates the mutable
 * filter in ToMutableModel and converts it to a snapshot. Null input throws ArgumentException.
 */
using System;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class NumericRangeFixFilterModelDtoMapper
    {
        public static NumericRangeFixFilterDto ToDto(INumericRangeFixFilterSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            var dto = new NumericRangeFixFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto()
            };
            // One NumericTupleDto is made per snapshot pair, in order, so a filter with two ranges
            // appends two entries to the DTO's existing Values collection.
            dto.Values.AddRange(model.Values.Select(x => new NumericTupleDto
            {
                ObjectId = x.ObjectId,
                Item1 = x.Item1,
                Item2 = x.Item2
            }));
            return dto;
        }

        public static INumericRangeFixFilterSnapshot ToModel(NumericRangeFixFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The factory's filter must implement the convertible interface for these two types,
            // or the cast throws InvalidCastException.
            return ((IConvertibleMutable<INumericRangeFixFilterSnapshot, INumericRangeFixFilter>) ToMutableModel(dto)).ToImmutable();
        }

        public static INumericRangeFixFilter ToMutableModel(NumericRangeFixFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            var model = PackageManagementFactory.NumericRangeFixFilter(dto.ObjectId);
            model.Name = dto.Name;
            // The ObjectId goes to the MutableTuple constructor and the two items are set
            // afterwards. ToList builds every tuple before the single Add call, so Add receives a
            // finished list rather than a deferred query.
            model.Add(dto.Values.Select(x => new MutableTuple<string>(x.ObjectId)
            {
                Item1 = x.Item1,
                Item2 = x.Item2
            }).ToList());
            return model;
        }
    }
}
