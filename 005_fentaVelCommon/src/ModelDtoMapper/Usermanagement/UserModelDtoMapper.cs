/*
 * Maps users of any kind between IUserSnapshot and BaseUserDto. It dispatches on the user type to
 * the exporter or Windows mapper and casts to the matching concrete interface or DTO class. Going
 * to the model, each DTO first becomes a mutable IUser and is then frozen through the AsImmutable
 * and AsImmutableList extensions. Null inputs throw ArgumentException and an unknown user type
 * throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Usermanagement;
using fentaVel.Common.Dtos.Usermanagement.Base;
using fentaVel.Common.Models.Extensions;
using fentaVel.Common.Models.Usermanagement;
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Usermanagement
{
    public static class UserModelDtoMapper
    {
        #region List
        public static List<BaseUserDto> ToDto(IEnumerable<IUserSnapshot> model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return model.Select(ToDto).ToList();
        }
        #endregion

        #region Single
        public static BaseUserDto ToDto(IUserSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            // The casts rely on UserType agreeing with the runtime type. For example, a snapshot
            // marked Exporter that does not implement IExporterUserSnapshot throws
            // InvalidCastException.
            switch (model.UserType)
            {
                case EUserType.Exporter:
                    return ExporterUserModelDtoMapper.ToDto((IExporterUserSnapshot)model);
                case EUserType.Windows:
                    return WindowsUserModelDtoMapper.ToDto((IWindowsUserSnapshot)model);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static List<IUserSnapshot> ToModel(IEnumerable<BaseUserDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            // Each DTO becomes a mutable IUser, and AsImmutableList turns the whole sequence into
            // a list of snapshots.
            return dto
                .Select(ToMutableModel)
                .AsImmutableList<IUser, IUserSnapshot>();
        }

        public static IUserSnapshot ToModel(BaseUserDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            // This is the same path as the list overload, applied to a single DTO.
            return ToMutableModel(dto)
                .AsImmutable<IUser, IUserSnapshot>();
        }

        private static IUser ToMutableModel(BaseUserDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            // The DTO's UserType field, not its runtime class, picks the mapper. A WindowsUserDto
            // whose UserType says Exporter therefore fails the cast with InvalidCastException.
            switch (dto.UserType)
            {
                case EUserTypeDto.Exporter:
                    return ExporterUserModelDtoMapper.ToMutableModel((ExporterUserDto)dto);
                case EUserTypeDto.Windows:
                    return WindowsUserModelDtoMapper.ToMutableModel((WindowsUserDto)dto);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
