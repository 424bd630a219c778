using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Email.Interfaces
{
    /// <summary>
    /// Interface for any email related object
    /// </summary>
    public interface IEmailObject : IValidatableObject
    {
    }
}
