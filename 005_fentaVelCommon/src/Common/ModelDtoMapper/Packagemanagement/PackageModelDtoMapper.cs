/*
 * Maps packages between snapshots, DTOs and mutable models, passing nested parts to extension
 * mappers. ToDto copies the scalar fields and converts Category, Tables and Filters as whole
 * values. ToMutableModel creates the package through the factory, copies the scalars, and adds the
 * converted tables and filters. ToModel builds on ToMutableModel and turns the result into a
 * snapshot. Null input throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class PackageModelDtoMapper
    {
        public static List<PackageDto> ToDto(IEnumerable<IPackageSnapshot> model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            // ToList runs at once, so a null element throws ArgumentException from the single-item
            // overload and no list is returned.
            return model.Select(ToDto).ToList();
        }

        public static PackageDto ToDto(IPackageSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            return new PackageDto
            {
                ObjectId = model.ObjectId,
                Identifier = model.Identifier,
                Name = model.Name,
                Description = model.Description,
                Category = model.Category.ToDto(),
                Tables = model.Tables.ToDto(),
                Filters = model.Filters.ToDto()
            };
        }

        public static List<IPackageSnapshot> ToModel(IEnumerable<PackageDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            return dto.Select(ToModel).ToList();
        }

        public static IPackageSnapshot ToModel(PackageDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }
            // The factory's package must implement the convertible interface for IPackageSnapshot
            // and IPackage, or the cast throws InvalidCastException.
            return ((IConvertibleMutable<IPackageSnapshot, IPackage>) ToMutableModel(dto)).ToImmutable();
        }

        public static IPackage ToMutableModel(PackageDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            var model = PackageManagementFactory.Package(dto.ObjectId);
            model.Identifier = dto.Identifier;
            model.Name = dto.Name;
            model.Description = dto.Description;
            model.Category = dto.Category.ToModel();
            // Tables and filters are converted to mutable models and added in one call each,
            // tables before filters.
            model.Add(dto.Tables.ToMutableModel());
            model.Add(dto.Filters.ToMutableModel());
            return model;
        }
    }
}
