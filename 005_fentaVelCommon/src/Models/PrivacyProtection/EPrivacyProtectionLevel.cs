namespace fentaVel.Common.Models.PrivacyProtection
{
    /// <summary>
    /// Represents the level of privacy protection.
    /// </summary>
    public enum EPrivacyProtectionLevel
    {
        /// <summary>
        /// None privacy protection applied
        /// </summary>
        None,

        /// <summary>
        /// Pseudononymisation of personal information
        /// </summary>
        Pseudonymisation = 2,

        /// <summary>
        /// Anonymisation of personal information
        /// </summary>
        Anonymisation,

        /// <summary>
        /// Excluding of the specified columns
        /// </summary>
        Excluding,
    }
}
