/*
 * Converts filter associations between immutable snapshots, DTOs and mutable models, either one at
 * a time or as lists. To read a DTO, the code first builds a mutable association through the
 * package-management factory and then turns it into a snapshot, so both model directions share one
 * copy path. Each entry point throws ArgumentException on a null argument. The list overloads map
 * items in order and eagerly via ToList, so a null element stops the whole call and no partial
 * list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class FilterAssociationModelDtoMapper
    {
        public static List<FilterAssociationDto> ToDto(IEnumerable<IFilterAssociationSnapshot> model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            // An empty sequence gives an empty list, and three snapshots give three DTOs in the
            // same order.
            return model.Select(ToDto).ToList();
        }

        public static FilterAssociationDto ToDto(IFilterAssociationSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            return new FilterAssociationDto
            {
                ObjectId = model.ObjectId,
                FieldMapping = model.FieldMapping,
                FilterReference = model.FilterReference
            };
        }

        public static List<IFilterAssociationSnapshot> ToModel(IEnumerable<FilterAssociationDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            return dto.Select(ToModel).ToList();
        }

        public static IFilterAssociationSnapshot ToModel(FilterAssociationDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The mutable association is cast to its convertible interface to obtain the snapshot,
            // so the factory's object must implement that interface or the cast throws
            // InvalidCastException.
            return ((IConvertibleMutable<IFilterAssociationSnapshot, IFilterAssociation>) ToMutableModel(dto)).ToImmutable();
        }

        public static List<IFilterAssociation> ToMutableModel(IEnumerable<FilterAssociationDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            return dto.Select(ToMutableModel).ToList();
        }

        private static IFilterAssociation ToMutableModel(FilterAssociationDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The ObjectId goes into the factory call, so identity is set at creation and only
            // FieldMapping and FilterReference are copied afterwards.
            var model = PackageManagementFactory.FilterAssociation(dto.ObjectId);
            model.FieldMapping = dto.FieldMapping;
            model.FilterReference = dto.FilterReference;
            return model;
        }
    }
}
