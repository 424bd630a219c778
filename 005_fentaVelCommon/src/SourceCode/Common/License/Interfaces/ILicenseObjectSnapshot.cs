using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.License.Interfaces
{
    /// <summary>
    /// Interface for any immutable license related object
    /// </summary>
    public interface ILicenseObjectSnapshot : IImmutableObject
    {
    }
}
