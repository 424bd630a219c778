/*
 * Maps exporter users between IExporterUserSnapshot and ExporterUserDto, including the password
 * hash, which is copied as it is and never computed or checked here. Both directions reject null
 * with ArgumentException. The DTO-to-model direction is internal and returns a mutable
 * IExporterUser; UserModelDtoMapper calls it when it dispatches on user type.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Usermanagement;
using fentaVel.Common.Models.Usermanagement;
using fentaVel.Common.Models.Usermanagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Usermanagement
{
    public static class ExporterUserModelDtoMapper
    {
        #region List

        #endregion

        #region Single
        public static ExporterUserDto ToDto(IExporterUserSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return new ExporterUserDto()
            {
                ObjectId = model.ObjectId,
                UserType = model.UserType.ToDto(),
                Role = model.Role.ToDto(),
                Username = model.Username,
                PasswordHash = model.PasswordHash,
            };
        }

        internal static IExporterUser ToMutableModel(ExporterUserDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            IExporterUser model = UsermanagementFactory.ExporterUser(dto.ObjectId);

            // Only Role, Username and PasswordHash are set after creation; ObjectId is passed in
            // through the factory.
            model.Role = dto.Role.ToModel();
            model.Username = dto.Username;
            model.PasswordHash = dto.PasswordHash;

            return model;
        }
        #endregion
    }
}
