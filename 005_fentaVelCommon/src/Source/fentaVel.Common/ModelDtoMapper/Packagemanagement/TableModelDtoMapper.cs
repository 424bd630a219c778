/*
 * Converts tables from snapshots to DTOs and from DTOs into mutable models, with list overloads
 * that pass each element through the single-item version. A table carries a name, alias,
 * SelectMaxFields value, field names, dependencies and filter associations. Dependencies and
 * filter associations are converted through their own extension ToDto and ToMutableModel calls.
 * ToMutableModel sets the scalar properties on a table the factory creates from the DTO's
 * ObjectId, then fills its collections through Add calls.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class TableModelDtoMapper
    {
        public static List<TableDto> ToDto(IEnumerable<ITableSnapshot> model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return model.Select(ToDto).ToList();
        }

        public static TableDto ToDto(ITableSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new TableDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                Alias = model.Alias,
                SelectMaxFields = model.SelectMaxFields,
                Fields = new List<string>(model.Fields),
                Dependencies = model.Dependencies.ToDto(),
                FilterAssociations = model.FilterAssociations.ToDto()
            };
        }

        public static List<ITable> ToMutableModel(IEnumerable<TableDto> dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // ToList runs the conversion at once; a null element throws in the single-item
            // overload and stops the whole list.
            return dto.Select(ToMutableModel).ToList();
        }

        public static ITable ToMutableModel(TableDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var model = PackageManagementFactory.Table(dto.ObjectId);
            model.Name = dto.Name;
            model.Alias = dto.Alias;
            model.SelectMaxFields = dto.SelectMaxFields;
            // Fields, dependencies and filter associations are added through Add overloads chosen
            // by argument type, after the scalar properties are set.
            model.Add(dto.Fields);
            model.Add(dto.Dependencies.ToMutableModel());
            model.Add(dto.FilterAssociations.ToMutableModel());
            return model;
        }
    }
}
