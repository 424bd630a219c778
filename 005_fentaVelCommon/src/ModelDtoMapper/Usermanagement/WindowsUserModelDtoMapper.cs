/*
 * Maps Windows users between IWindowsUserSnapshot and WindowsUserDto. Unlike exporter users they
 * carry no password hash, only ObjectId, user type, role and username. Both directions throw
 * ArgumentException for null. The DTO-to-model direction is internal and returns a mutable
 * IWindowsUser built through UsermanagementFactory, for use by UserModelDtoMapper's type dispatch.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Dtos.Usermanagement;
using fentaVel.Common.Models.Usermanagement;
using fentaVel.Common.Models.Usermanagement.Interfaces;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.Usermanagement
{
    public static class WindowsUserModelDtoMapper
    {
        #region List
        #endregion

        #region Single
        public static WindowsUserDto ToDto(IWindowsUserSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return new WindowsUserDto()
            {
                ObjectId = model.ObjectId,
                UserType = model.UserType.ToDto(),
                Role = model.Role.ToDto(),
                Username = model.Username,
            };
        }

        internal static IWindowsUser ToMutableModel(WindowsUserDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            IWindowsUser model = UsermanagementFactory.WindowsUser(dto.ObjectId);

            // Role is converted through the extension ToModel; ObjectId has already been set by
            // the factory.
            model.Role = dto.Role.ToModel();
            model.Username = dto.Username;

            return model;
        }
        #endregion
    }
}
