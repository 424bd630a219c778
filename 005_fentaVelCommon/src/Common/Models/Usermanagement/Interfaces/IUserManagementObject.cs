using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Usermanagement.Interfaces
{
    /// <summary>
    /// Interface for any user management related object
    /// </summary>
    public interface IUserManagementObject : IValidatableObject
    {
    }
}
