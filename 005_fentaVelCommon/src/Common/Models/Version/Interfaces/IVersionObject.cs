using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Version.Interfaces
{
    /// <summary>
    /// Interface for any version related object
    /// </summary>
    public interface IVersionObject : IValidatableObject
    {
    }
}
