using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PrivacyProtection.Interfaces
{
    /// <summary>
    /// Interface for any immutable privacy protection related object
    /// </summary>
    public interface IPrivacyProtectionObjectSnapshot : IImmutableObject
    {
    }
}
