/*
 * Maps predefined input filters between snapshots, DTOs and mutable models; these filters add an
 * InputDataTemplateId to the common filter fields. ToDto copies every field, including the
 * converted DataType, Scope and FilterClause. ToModel creates a mutable filter in ToMutableModel
 * and converts it to a snapshot. Null input throws ArgumentException.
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
    public static class PredefinedInputFilterModelDtoMapper
    {
        public static PredefinedInputFilterDto ToDto(IPredefinedInputFilterSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            return new PredefinedInputFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto(),
                InputDataTemplateId = model.InputDataTemplateId
            };
        }

        public static IPredefinedInputFilterSnapshot ToModel(PredefinedInputFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The factory's filter must implement the convertible interface for these two types,
            // or the cast throws InvalidCastException.
            return ((IConvertibleMutable<IPredefinedInputFilterSnapshot, IPredefinedInputFilter>) ToMutableModel(dto)).ToImmutable();
        }

        public static IPredefinedInputFilter ToMutableModel(PredefinedInputFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The ObjectId is given to the factory at creation. DataType is converted back with
            // the extension mapper, and InputDataTemplateId is copied unchanged.
            var model = PackageManagementFactory.PredefinedInputFilter(dto.ObjectId);
            model.Name = dto.Name;
            model.DataType = dto.DataType.ToModel();
            model.IsRequired = dto.IsRequired;
            model.InputDataTemplateId = dto.InputDataTemplateId;
            return model;
        }
    }
}
