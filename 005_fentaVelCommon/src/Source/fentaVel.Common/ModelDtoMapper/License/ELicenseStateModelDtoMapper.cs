/*
 * Translates license states between the model enum and its DTO enum in both directions. Each
 * member is matched by name in a switch, so the two enums need not share numeric values. The two
 * methods are exact inverses for the twelve listed states. Any value outside those cases throws
 * ArgumentOutOfRangeException instead of being passed through, including an integer cast into the
 * enum or a member added to one enum without a matching case here.
 */
using System;
using fentaVel.Common.Dtos.License;
using fentaVel.Common.Models.License;

namespace fentaVel.Common.ModelDtoMapper.License
{
    public static class ELicenseStateModelDtoMapper
    {
        public static ELicenseStateDto ToDto(ELicenseState model)
        {
            // Maps each state to the DTO member of the same name, whatever the integer behind
            // either. For example, ELicenseState.InvalidByUsers becomes
            // ELicenseStateDto.InvalidByUsers.
            switch (model)
            {
                case ELicenseState.Initial:
                    return ELicenseStateDto.Initial;
                case ELicenseState.Valid:
                    return ELicenseStateDto.Valid;
                case ELicenseState.ValidUpgradePending:
                    return ELicenseStateDto.ValidUpgradePending;
                case ELicenseState.Invalid:
                    return ELicenseStateDto.Invalid;
                case ELicenseState.InvalidLicense:
                    return ELicenseStateDto.InvalidLicense;
                case ELicenseState.InvalidByHardware:
                    return ELicenseStateDto.InvalidByHardware;
                case ELicenseState.InvalidByMigration:
                    return ELicenseStateDto.InvalidByMigration;
                case ELicenseState.InvalidByUsers:
                    return ELicenseStateDto.InvalidByUsers;
                case ELicenseState.InvalidLicenseControl:
                    return ELicenseStateDto.InvalidLicenseControl;
                case ELicenseState.InvalidByExpiration:
                    return ELicenseStateDto.InvalidByExpiration;
                case ELicenseState.SerialChanged:
                    return ELicenseStateDto.SerialChanged;
                case ELicenseState.Unknown:
                    return ELicenseStateDto.Unknown;
                // Reached only by values with no case above; the parameterless constructor gives
                // the exception no parameter name or custom message.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static ELicenseState ToModel(ELicenseStateDto dto)
        {
            // Mirrors ToDto case for case, so ToModel(ToDto(s)) returns s for every listed state.
            switch (dto)
            {
                case ELicenseStateDto.Initial:
                    return ELicenseState.Initial;
                case ELicenseStateDto.Valid:
                    return ELicenseState.Valid;
                case ELicenseStateDto.ValidUpgradePending:
                    return ELicenseState.ValidUpgradePending;
                case ELicenseStateDto.Invalid:
                    return ELicenseState.Invalid;
                case ELicenseStateDto.InvalidLicense:
                    return ELicenseState.InvalidLicense;
                case ELicenseStateDto.InvalidByHardware:
                    return ELicenseState.InvalidByHardware;
                case ELicenseStateDto.InvalidByMigration:
                    return ELicenseState.InvalidByMigration;
                case ELicenseStateDto.InvalidByUsers:
                    return ELicenseState.InvalidByUsers;
                case ELicenseStateDto.InvalidLicenseControl:
                    return ELicenseState.InvalidLicenseControl;
                case ELicenseStateDto.InvalidByExpiration:
                    return ELicenseState.InvalidByExpiration;
                case ELicenseStateDto.SerialChanged:
                    return ELicenseState.SerialChanged;
                case ELicenseStateDto.Unknown:
                    return ELicenseState.Unknown;
                // Same rule as in ToDto: a DTO value without a case fails here and is not turned
                // into Unknown.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
