using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Email.Interfaces
{
    /// <summary>
    /// Interface for any immutable email related object
    /// </summary>
    public interface IEmailObjectSnapshot : IImmutableObject
    {
    }
}
