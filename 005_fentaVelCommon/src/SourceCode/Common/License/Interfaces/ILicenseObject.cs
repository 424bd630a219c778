using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.License.Interfaces
{
    /// <summary>
    /// Interface for any license related object
    /// </summary>
    public interface ILicenseObject : IValidatableObject
    {
    }
}
