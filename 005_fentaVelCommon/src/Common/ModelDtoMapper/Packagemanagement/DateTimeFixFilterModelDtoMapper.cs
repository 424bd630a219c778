using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    /// <summary>
    /// Mapper for datetime filter 
    /// </summary>
    public static class DateTimeFixFilterModelDtoMapper
    {
        #region DTO mapping

        /// <summary>
        /// Maps model obejct to a data transfer object
        /// </summary>
        /// <param name="model">The model to map</param>
        /// <returns>A DTO object</returns>
        public static DateTimeFixFilterDto ToDto(IDateTimeFixFilterSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            var dateTimeFixFilter = new DateTimeFixFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                FilterClause = model.FilterClause.ToDto(),
            };
            dateTimeFixFilter.Values.AddRange(model.Values);
            return dateTimeFixFilter;
        }
        #endregion

        #region mapping of model

        /// <summary>
        /// Maps data transfer object to a immutable model objekt
        /// </summary>
        /// <param name="dto">The data transfer object to map</param>
        /// <returns>IDateTimeFixFilterSnapshot object</returns>
        public static IDateTimeFixFilterSnapshot ToModel(DateTimeFixFilterDto dto)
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
        /// <returns>IDateTimeFixFilter object</returns>
        public static IDateTimeFixFilter ToMutableModel(DateTimeFixFilterDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }
            var dateTimeFixFilter = PackageManagementFactory.DateTimeFixFilter(dto.ObjectId);
            dateTimeFixFilter.Name = dto.Name;
            dateTimeFixFilter.FilterClause = dto.FilterClause.ToModel();
            dateTimeFixFilter.Add(dto.Values);
            return dateTimeFixFilter;
        }

        #endregion
        
    }
}
