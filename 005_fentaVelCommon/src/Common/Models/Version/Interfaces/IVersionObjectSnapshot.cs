using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Version.Interfaces
{
    /// <summary>
    /// Interface for any immutable version related object
    /// </summary>
    public interface IVersionObjectSnapshot : IImmutableObject
    {
    }
}
