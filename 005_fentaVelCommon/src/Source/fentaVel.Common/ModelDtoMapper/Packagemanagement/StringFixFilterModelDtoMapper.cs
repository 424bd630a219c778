/*
 * Converts string fix filters between snapshots and DTOs. ToDto copies identity, name and the
 * required flag, converts data type, scope and filter clause, and appends the plain string values.
 * ToMutableModel creates the filter through the factory from the DTO's ObjectId, sets its name and
 * converted filter clause, and adds the values. ToModel turns that mutable result into a snapshot.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using System;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class StringFixFilterModelDtoMapper
    {
        public static StringFixFilterDto ToDto(IStringFixFilterSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            var dto = new StringFixFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto()
            };
            // The strings are appended to the DTO's existing Values list instead of assigning the
            // snapshot's collection, so the two do not share a list object.
            dto.Values.AddRange(model.Values);
            return dto;
        }

        public static IStringFixFilterSnapshot ToModel(StringFixFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            return ((IConvertibleMutable<IStringFixFilterSnapshot, IStringFixFilter>) ToMutableModel(dto))
                .ToImmutable();
        }

        public static IStringFixFilter ToMutableModel(StringFixFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var model = PackageManagementFactory.StringFixFilter(dto.ObjectId);
            model.Name = dto.Name;
            // The filter clause is converted back through the extension ToModel before the values
            // are added.
            model.FilterClause = dto.FilterClause.ToModel();
            model.Add(dto.Values);
            return model;
        }
    }
}
