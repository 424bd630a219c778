/*
 * Maps input filters between snapshots, DTOs and mutable models. ToDto copies the common filter
 * fields and converts DataType, Scope and FilterClause through extension mappers. ToModel builds a
 * mutable filter via the factory in ToMutableModel and converts it to a snapshot, so both model
 * directions go through ToMutableModel. Every method throws ArgumentException on null input.
 */
using System;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class InputFilterModelDtoMapper
    {
        public static InputFilterDto ToDto(IInputFilterSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            return new InputFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto()
            };
        }

        public static IInputFilterSnapshot ToModel(InputFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The factory's filter must implement the convertible interface for these two types,
            // or the cast throws InvalidCastException.
            return ((IConvertibleMutable<IInputFilterSnapshot, IInputFilter>) ToMutableModel(dto)).ToImmutable();
        }

        public static IInputFilter ToMutableModel(InputFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The factory receives the ObjectId, which fixes identity before the remaining fields
            // are copied one by one.
            var model = PackageManagementFactory.InputFilter(dto.ObjectId);
            model.Name = dto.Name;
            model.DataType = dto.DataType.ToModel();
            model.Scope = dto.Scope.ToModel();
            model.IsRequired = dto.IsRequired;
            model.FilterClause = dto.FilterClause.ToModel();
            return model;
        }
    }
}
