namespace fentaVel.Common.Models.PrivacyProtection
{
    /// <summary>
    /// Represents the privacy protection type.
    /// </summary>
    public enum EPrivacyProtectionTier
    {
        /// <summary>
        /// None privacy protection applied
        /// </summary>
        None,

        /// <summary>
        /// Global privacy protection
        /// </summary>
        Global,

        /// <summary>
        /// Connection privacy protection
        /// </summary>
        Connection,

        /// <summary>
        /// User privacy protection
        /// </summary>
        User
    }
}
