using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Sessionmanagement.Interfaces
{
    /// <summary>
    /// Interface for any session management related object
    /// </summary>
    public interface ISessionObject : IValidatableObject
    {
    }
}
