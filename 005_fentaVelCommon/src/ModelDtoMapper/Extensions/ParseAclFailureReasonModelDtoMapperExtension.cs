/*
 * Adds .ToDto() and .ToModel() to the ACL-parsing failure-reason enums. Each method forwards to
 * ParseAclFailureReasonModelDtoMapper.
 */
using fentaVel.Common.ModelDtoMapper.AclParsing;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class ParseAclFailureReasonModelDtoMapperExtension
  {
    public static Dtos.AclParsing.EParseAclFailureReasonDto ToDto(this Models.AclParsing.EParseAclFailureReason model) => ParseAclFailureReasonModelDtoMapper.ToDto(model);
    public static Models.AclParsing.EParseAclFailureReason ToModel(this Dtos.AclParsing.EParseAclFailureReasonDto dto) => ParseAclFailureReasonModelDtoMapper.ToModel(dto);
  }
}
