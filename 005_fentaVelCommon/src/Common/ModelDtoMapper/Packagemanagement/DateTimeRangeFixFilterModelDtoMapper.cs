using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Data;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;


namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    /// <summary>
    /// Mapper for datetime range values filter 
    /// </summary>
    public static class DateTimeRangeFixFilterModelDtoMapper
    {
        #region DTO mapping

        /// <summary>
        /// Maps model obejct to a data transfer object
        /// </summary>
        /// <param name="model">The model to map</param>
        /// <returns>A DTO object</returns>
        public static DateTimeRangeFixFilterDto ToDto(IDateTimeRangeFixFilterSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            var DateTimeRangeFixFilter = new DateTimeRangeFixFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto()
            };
            DateTimeRangeFixFilter.Values.AddRange(model.Values.Select(x => new DateTimeTupleDto { ObjectId = x.ObjectId, Item1 = x.Item1, Item2 = x.Item2 }));
            return DateTimeRangeFixFilter;
        }
        #endregion

        #region mapping of model

        /// <summary>
        /// Maps data transfer object to a immutable model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>IDateTimeRangeFixFilterSnapshot object</returns>
        public static IDateTimeRangeFixFilterSnapshot ToModel(DateTimeRangeFixFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }
            return ToMutableModel(dto).ToImmutable();
        }

        /// <summary>
        /// Maps data transfer object to a mutable model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>IDateTimeRangeFixFilter object</returns>
        public static IDateTimeRangeFixFilter ToMutableModel(DateTimeRangeFixFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }
            var DateTimeRangeFixFilter = PackageManagementFactory.DateTimeRangeFixFilter(dto.ObjectId);
            DateTimeRangeFixFilter.Name = dto.Name;
            DateTimeRangeFixFilter.Add(dto.Values.Select(x => new MutableTuple<DateTime>(x.ObjectId) { Item1 = x.Item1, Item2 = x.Item2 }).ToList());
            return DateTimeRangeFixFilter;
        }

        #endregion
    }
}
