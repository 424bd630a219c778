using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Datasinks.Ax.Interfaces
{
    /// <summary>
    /// Interface for any immutable ax datasink related object
    /// </summary>
    public interface IAxObjectSnapshot : IImmutableObject
    {
    }
}
