/*
 * Converts an IEmailSnapshot to EmailDto and back, and both methods delegate to
 * EmailModelDtoMapper. Unlike the download-request mappers, ToModel here returns IEmailSnapshot,
 * the snapshot interface, not a mutable model type.
 */
using fentaVel.Common.Dtos.Email;
using fentaVel.Common.ModelDtoMapper.Email;
using fentaVel.Common.Models.Email.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class EmailModelDtoMapperExtension
    {
        #region Model to Dto

        public static EmailDto ToDto(this IEmailSnapshot model)
        {
            return EmailModelDtoMapper.ToDto(model);
        }

        #endregion

        #region Dto to Model

        public static IEmailSnapshot ToModel(this EmailDto dto)
        {
            return EmailModelDtoMapper.ToModel(dto);
        }

        #endregion
    }
}
