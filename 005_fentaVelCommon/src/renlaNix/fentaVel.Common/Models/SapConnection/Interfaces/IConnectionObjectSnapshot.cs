using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    /// <summary>
    /// Interface for any immutable sap connection related object
    /// </summary>
    public interface IConnectionObjectSnapshot : IImmutableObject
    {
    }
}
