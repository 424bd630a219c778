/*
 * Lets EFilterClause and EFilterClauseDto convert into each other with extension syntax. Each
 * method is a single forwarding call to EFilterClauseModelDtoMapper in the package management
 * mapper namespace.
 */
using fentaVel.Common.Dtos.Package;
using fentaVel.Common.ModelDtoMapper.Packagemanagement;
using fentaVel.Common.Models.PackageDataStructures;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EFilterClauseModelDtoMapperExtension
    {
        #region Model to Dto

        public static EFilterClauseDto ToDto(this EFilterClause model)
        {
            return EFilterClauseModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static EFilterClause ToModel(this EFilterClauseDto dto)
        {
            return EFilterClauseModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
