/*
 * Translates the ACL-parsing failure reason between its model enum and its DTO enum, one switch
 * per direction. Each known value maps to the member of the same name. Any other value, such as an
 * integer cast to the enum, throws ArgumentOutOfRangeException. A member added to either enum
 * therefore needs a case in both switches.
 */
using fentaVel.Common.Dtos.AclParsing;
using fentaVel.Common.Models.AclParsing;

namespace fentaVel.Common.ModelDtoMapper.AclParsing
{
    public static class ParseAclFailureReasonModelDtoMapper
    {
        public static EParseAclFailureReasonDto ToDto(EParseAclFailureReason model)
        {
            switch (model)
            {
                case EParseAclFailureReason.None:
                    return EParseAclFailureReasonDto.None;
                case EParseAclFailureReason.ParsingError:
                    return EParseAclFailureReasonDto.ParsingError;
                default:
                    // Reached for any value other than None and ParsingError; the exception
                    // carries that value.
                    throw new System.ArgumentOutOfRangeException(nameof(model), model, null);
            }
        }

        public static EParseAclFailureReason ToModel(EParseAclFailureReasonDto dto)
        {
            switch (dto)
            {
                case EParseAclFailureReasonDto.None:
                    return EParseAclFailureReason.None;
                case EParseAclFailureReasonDto.ParsingError:
                    return EParseAclFailureReason.ParsingError;
                default:
                    // Same rule in reverse: a DTO value outside the two named members is rejected
                    // rather than defaulted to None.
                    throw new System.ArgumentOutOfRangeException(nameof(dto), dto, null);
            }
        }
    }
}
