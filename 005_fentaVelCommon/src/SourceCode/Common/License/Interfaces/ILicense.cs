/*
 * Mutable license that holds a state, a serial, an init flag and its license info. ToImmutable
 * converts it to ILicenseSnapshot, by return value or through an out parameter. Comparison is by
 * value.
 */
using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.License.Interfaces
{
    public interface ILicense : IEquatable<ILicense>, ILicenseObject, IContraVarianceConvertibleMutable<ILicenseSnapshot>, IConvertibleMutable<ILicenseSnapshot, ILicense>
    {
        bool IsInitLicense { get; set; }
        ELicenseState LicenseState { get; set; }
        String Serial { get; set; }
        ILicenseInfo LicenseInfo { get; set; }
    }
}
