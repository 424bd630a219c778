using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    /// <summary>
    /// Interface for any sap connection related object
    /// </summary>
    public interface IConnectionObject : IValidatableObject
    {
    }
}
