/*
 * Maps numeric fix filters, which carry a list of values, between snapshots, DTOs and mutable
 * models. ToDto copies the common filter fields and then the values. ToModel creates a mutable
 * filter via the factory in ToMutableModel and converts it to a snapshot. Null input throws
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class NumericFixFilterModelDtoMapper
    {
        public static NumericFixFilterDto ToDto(INumericFixFilterSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            var dto = new NumericFixFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto()
            };
            // The values are appended to the Values collection that the new DTO already holds, so
            // that collection must exist or AddRange throws. AddRange keeps enumeration order, so
            // a snapshot with two values yields a DTO whose Values end with those two in the same
            // order.
            dto.Values.AddRange(model.Values);
            return dto;
        }

        public static INumericFixFilterSnapshot ToModel(NumericFixFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The factory's filter must implement the convertible interface for these two types,
            // or the cast throws InvalidCastException.
            return ((IConvertibleMutable<INumericFixFilterSnapshot, INumericFixFilter>) ToMutableModel(dto)).ToImmutable();
        }

        public static INumericFixFilter ToMutableModel(NumericFixFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            var model = PackageManagementFactory.NumericFixFilter(dto.ObjectId);
            model.Name = dto.Name;
            model.FilterClause = dto.FilterClause.ToModel();
            // All DTO values reach the model in a single Add call, made after Name and
            // FilterClause are set.
            model.Add(dto.Values);
            return model;
        }
    }
}
