/*
 * Translates the tested-item kind between its model enum and its DTO enum, one switch per
 * direction. None, Database, Api and Repository are paired by name only, so the two enums' numeric
 * values need not match. Any other value, such as an out-of-range integer cast to the enum, throws
 * ArgumentOutOfRangeException carrying that value. A member added to either enum therefore needs a
 * case in both switches before it can cross the boundary.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
    public static class EAxTestItemModelDtoMapper
    {
        public static EAxTestItemDto ToDto(EAxTestItem model)
        {
            switch (model)
            {
                case EAxTestItem.None:
                    return EAxTestItemDto.None;
                case EAxTestItem.Database:
                    return EAxTestItemDto.Database;
                case EAxTestItem.Api:
                    return EAxTestItemDto.Api;
                case EAxTestItem.Repository:
                    return EAxTestItemDto.Repository;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }

        public static EAxTestItem ToModel(EAxTestItemDto dto)
        {
            switch (dto)
            {
                case EAxTestItemDto.None:
                    return EAxTestItem.None;
                case EAxTestItemDto.Database:
                    return EAxTestItem.Database;
                case EAxTestItemDto.Api:
                    return EAxTestItem.Api;
                case EAxTestItemDto.Repository:
                    return EAxTestItem.Repository;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }
    }
}
