/*
 * Converts schedule filters between snapshots and DTOs. ToDto copies identity, name and the
 * required flag, and converts data type, scope and filter clause through extension calls.
 * ToMutableModel has the package management factory create the filter from the DTO's ObjectId,
 * then sets its name and required flag. ToModel turns that mutable result into a snapshot.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using System;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class ScheduleFilterModelDtoMapper
    {
        public static ScheduleFilterDto ToDto(IScheduleFilterSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new ScheduleFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto()
            };
        }

        public static IScheduleFilterSnapshot ToModel(ScheduleFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The cast throws InvalidCastException if the factory's object does not implement
            // IConvertibleMutable for these two interfaces.
            return ((IConvertibleMutable<IScheduleFilterSnapshot, IScheduleFilter>) ToMutableModel(dto)).ToImmutable();
        }

        public static IScheduleFilter ToMutableModel(ScheduleFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var model = PackageManagementFactory.ScheduleFilter(dto.ObjectId);
            model.Name = dto.Name;
            model.IsRequired = dto.IsRequired;
            return model;
        }
    }
}
