/*
 * Converts ACL-parsing parameters between model and DTO by copying the single File value in either
 * direction. A null argument throws ArgumentException with the parameter name as its message, not
 * ArgumentNullException.
 */
using System;
using fentaVel.Common.Dtos.AclParsing;
using fentaVel.Common.Models.AclParsing;

namespace fentaVel.Common.ModelDtoMapper.AclParsing
{
    public static class ParseAclParametersModelDtoMapper
    {
        public static ParseAclParametersDto ToDto(ParseAclParameters model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return new ParseAclParametersDto
            {
                File = model.File
            };
        }

        public static ParseAclParameters ToModel(ParseAclParametersDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            // The model is built through its constructor, so any checks that constructor makes on
            // File apply here.
            return new ParseAclParameters(dto.File);
        }
    }
}
