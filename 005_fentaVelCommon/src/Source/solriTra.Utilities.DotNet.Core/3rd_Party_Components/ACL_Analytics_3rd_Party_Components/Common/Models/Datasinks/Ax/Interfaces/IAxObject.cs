using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    /// <summary>
    /// Interface for any ax datasink related object
    /// </summary>
    public interface IAxObject : IValidatableObject
    {
    }
}
