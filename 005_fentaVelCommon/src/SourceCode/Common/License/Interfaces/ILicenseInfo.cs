/*
 * Mutable license details: identity strings, three dates, version numbers, counts, and optional
 * collections of users, systems, sources and target formats. ToImmutable converts them to
 * ILicenseInfoSnapshot, by return value or through an out parameter, and comparison is by value.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Usermanagement;

namespace fentaVel.Common.Models.License.Interfaces
{
    public interface ILicenseInfo : IEquatable<ILicenseInfo>, ILicenseObject, IContraVarianceConvertibleMutable<ILicenseInfoSnapshot>, IConvertibleMutable<ILicenseInfoSnapshot, ILicenseInfo>
    {
        bool IsInitLicenseInfo { get; set; }
        String Serial { get; set; }
        String HardwareKey { get; set; }
        /// <summary>
        /// The three dates are non-nullable, so an unset one holds default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        DateTime CreationDate { get; set; }
        DateTime ActivationDate { get; set; }
        DateTime ExpirationDate { get; set; }
        Boolean HasPrivacyProtection { get; set; }
        int MajorVersion { get; set; }
        int MinorVersion { get; set; }
        /// <summary>
        /// Keyed by EUserRole with int values; the whole dictionary may be null.
        /// </summary>
        Dictionary<EUserRole, int>? Users { get; set; }
        int SystemCount { get; set; }
        /// <summary>
        /// These three lists may each be null, and they are exposed as mutable List instances.
        /// </summary>
        List<String>? RegisteredSystems { get; set; }
        int Slots { get; set; }
        int SlotsPerSystem { get; set; }
        List<String>? Sources { get; set; }
        List<ETargetFormat>? TargetFormats { get; set; }
    }
}
