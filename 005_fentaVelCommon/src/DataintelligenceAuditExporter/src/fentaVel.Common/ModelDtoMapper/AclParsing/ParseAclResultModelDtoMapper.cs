/*
 * Converts an ACL-parsing result between model and DTO. The failure reason goes through its ToDto
 * or ToModel extension and the exception message is copied. The Result dictionary is copied into a
 * new Dictionary, so model and DTO never share one dictionary instance, while the Table values are
 * carried over unconverted. A null argument throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.AclParsing;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.AclParsing;

namespace fentaVel.Common.ModelDtoMapper.AclParsing
{
    public static class ParseAclResultModelDtoMapper
    {
        public static ParseAclResultDto ToDto(ParseAclResult model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return new ParseAclResultDto
            {
                FailureReason = model.FailureReason.ToDto(),
                Result = new Dictionary<string, Table>(model.Result),
                ExceptionMessage = model.ExceptionMessage
            };
        }

        public static ParseAclResult ToModel(ParseAclResultDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            return new ParseAclResult(dto.FailureReason.ToModel(),
                new Dictionary<string, Table>(dto.Result),
                dto.ExceptionMessage);
        }
    }
}
