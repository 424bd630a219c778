using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PrivacyProtection.Interfaces
{
    /// <summary>
    /// Mutable version of <see cref="IPrivacyProtectionResultingSettingsSnapshot">PrivacyProtectionType</see>.
    /// </summary>
    public interface IPrivacyProtectionResultingSettings : IEquatable<IPrivacyProtectionResultingSettings>, IPrivacyProtectionObject,
        IContraVarianceConvertibleMutable<IPrivacyProtectionResultingSettingsSnapshot>,
        IConvertibleMutable<IPrivacyProtectionResultingSettingsSnapshot, IPrivacyProtectionResultingSettings>
    {

        #region properties

        /// <summary>
        /// Gets and sets the Level of the Privacy Protection.
        /// </summary>
        EPrivacyProtectionLevel PrivacyProtectionLevel { get; set; }

        /// <summary>
        /// Gets and sets the Tier of the Privacy Protection.
        /// </summary>
        EPrivacyProtectionTier PrivacyProtectionTier { get; set; }

        /// <summary>
        /// Gets and sets the bool if a password is needed.
        /// </summary>
        bool NeedPassword { get; set; }

        #endregion
    }
}
