/*
 * License states. Initial is listed first, so it is the zero default of an unset ELicenseState
 * value.
 */
namespace fentaVel.Common.Models.License
{
    public enum ELicenseState
    {
        Initial,
        Valid,
        ValidUpgradePending,
        Invalid,
        InvalidLicense,
        InvalidByHardware,
        InvalidByMigration,
        InvalidByUsers,
        InvalidLicenseControl,
        InvalidByExpiration,
        SerialChanged,
        Unknown
    }
}
