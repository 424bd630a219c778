/*
 * Converts user roles between EUserRole and EUserRoleDto, for single values, sequences and arrays.
 * The two enums name some roles differently, so the mapping is written case by case:
 * Administrators pairs with Administrator and Users with User, while ManagementUser and None keep
 * their names. The collection overloads throw ArgumentException for a null input and convert each
 * element through the single-value overload. An unknown role throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Usermanagement;
using fentaVel.Common.Models.Usermanagement;

namespace fentaVel.Common.ModelDtoMapper.Usermanagement
{
    public static class EUserRoleModelDtoMapper
    {
        #region List
        public static List<EUserRoleDto> ToDto(IEnumerable<EUserRole> model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            // An empty sequence gives an empty list. One unmapped role aborts the whole
            // conversion, and no partial list is returned.
            return model.Select(ToDto).ToList();
        }

        /// <summary>
        /// When the argument is an array, overload resolution picks this method over the
        /// IEnumerable one, so the result comes back as an array rather than a List.
        /// </summary>
        public static EUserRoleDto[] ToDto(EUserRole[] model)
        {
            if (model == null)
            {
                throw new ArgumentException(nameof(model));
            }

            return model.Select(ToDto).ToArray();
        }

        public static EUserRoleDto ToDto(EUserRole model)
        {
            switch (model)
            {
                // The plural model name maps to the singular DTO name, so Administrators becomes
                // Administrator and Users becomes User.
                case EUserRole.Administrators:
                    return EUserRoleDto.Administrator;
                case EUserRole.Users:
                    return EUserRoleDto.User;
                case EUserRole.ManagementUser:
                    return EUserRoleDto.ManagementUser;
                // None is a real member on both sides and maps like any other role; it does not
                // fall into the default branch.
                case EUserRole.None:
                    return EUserRoleDto.None;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region Single
        public static List<EUserRole> ToModel(IEnumerable<EUserRoleDto> dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            return dto.Select(ToModel).ToList();
        }

        public static EUserRole[] ToModel(EUserRoleDto[] dto)
        {
            if (dto == null)
            {
                throw new ArgumentException(nameof(dto));
            }

            return dto.Select(ToModel).ToArray();
        }

        /// <summary>
        /// This is the inverse of ToDto(EUserRole): User becomes Users, so a round trip returns the
        /// starting value for all four roles.
        /// </summary>
        public static EUserRole ToModel(EUserRoleDto dto)
        {
            switch (dto)
            {
                case EUserRoleDto.Administrator:
                    return EUserRole.Administrators;
                case EUserRoleDto.User:
                    return EUserRole.Users;
                case EUserRoleDto.ManagementUser:
                    return EUserRole.ManagementUser;
                case EUserRoleDto.None:
                    return EUserRole.None;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion
    }
}
