/*
 * Lets a model EUserType convert with model.ToDto() by forwarding to
 * EUserTypeModelDtoMapper.ToDto. This class offers no conversion in the other direction.
 */
using fentaVel.Common.ModelDtoMapper.Usermanagement;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
  public static class EUserTypeModelDtoMapperExtension
  {
    public static Dtos.Usermanagement.EUserTypeDto ToDto(this Models.Usermanagement.EUserType model) => EUserTypeModelDtoMapper.ToDto(model);
  }
}
