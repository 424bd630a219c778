/*
 * Maps an authentication between its snapshot and AuthentificationDto, carrying the ObjectId and
 * the user, whose conversion is done by extension ToDto and ToModel methods. ToModel builds a
 * mutable model through SessionFactory and freezes it. The mutable builder is private, so outside
 * callers only ever receive the snapshot.
 */
using fentaVel.Common.Dtos.SessionManagement;
using fentaVel.Common.Models.Sessionmanagement;
using fentaVel.Common.Models.Sessionmanagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Sessionmanagement
{
    public static class AuthentificationModelDtoMapper
    {
        #region Single Mappers
        public static AuthentificationDto ToDto(IAuthentificationSnapshot model)
        {
            return new AuthentificationDto()
            {
                ObjectId = model.ObjectId,
                User = model.User.ToDto(),
            };
        }

        public static IAuthentificationSnapshot ToModel(AuthentificationDto dto)
        {
            return ToMutableModel(dto).ToImmutable();
        }

        private static IAuthentification ToMutableModel(AuthentificationDto dto)
        {
            IAuthentification model = SessionFactory.Authentification(dto.ObjectId);

            // Only ObjectId goes through the factory; the user is converted and assigned after the
            // object is created.
            model.User = dto.User.ToModel();

            return model;
        }
        #endregion
    }
}
