using System;

namespace fentaVel.PrivacyProtection.Interfaces
{
    /// <summary>
    /// The crypter of an export: its privacy protection level decides what becomes of the fields on the privacy protection list.
    /// </summary>
    public interface ICrypter : IDisposable
    {
        #region SecurityLevel

        /// <summary>
        /// The privacy protection level (values of EPrivacyProtectionLevel): 2 crypts listed fields, 4 refuses their export.
        /// </summary>
        int SecurityLevel { get; }

        #endregion
    }
}
