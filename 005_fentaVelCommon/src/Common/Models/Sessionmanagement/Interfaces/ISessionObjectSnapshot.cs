using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Sessionmanagement.Interfaces
{
    /// <summary>
    /// Interface for any immutable session management related object
    /// </summary>
    public interface ISessionObjectSnapshot : IImmutableObject
    {
    }
}
