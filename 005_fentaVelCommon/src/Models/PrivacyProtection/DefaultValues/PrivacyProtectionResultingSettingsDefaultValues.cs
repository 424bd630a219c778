namespace fentaVel.Common.Models.PrivacyProtection.DefaultValues
{
    /// <summary>
    /// Default values for the privacy protection settings.
    /// </summary>
    public static class PrivacyProtectionResultingSettingsDefaultValues
    {
        public const EPrivacyProtectionLevel PrivacyProtectionLevel = EPrivacyProtectionLevel.None;

        public const EPrivacyProtectionTier PrivacyProtectionTier = EPrivacyProtectionTier.None;

        public const bool NeedPassword = false;
    }
}
