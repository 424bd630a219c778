/*
 * Maps string not-empty filters to DTOs and from DTOs into mutable models. ToDto copies identity,
 * name and the required flag, and converts data type and scope through extension calls.
 * ToMutableModel creates the filter through the package management factory from the DTO's ObjectId
 * and sets its name. Conversion from a DTO ends at the mutable model, since no ToModel is defined
 * here.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using System;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class StringNotEmptyFilterModelDtoMapper
    {
        public static StringNotEmptyFilterDto ToDto(IStringNotEmptyFilterSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new StringNotEmptyFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired
            };
        }
        
        public static IStringNotEmptyFilter ToMutableModel(StringNotEmptyFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var model = PackageManagementFactory.StringNotEmptyFilter(dto.ObjectId);
            model.Name = dto.Name;
            return model;
        }
    }
}
