using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.PrivacyProtection.Interfaces
{
    /// <summary>
    /// Interface for any privacy protection related object
    /// </summary>
    public interface IPrivacyProtectionObject : IValidatableObject
    {
    }
}
