/*
 * Joins IObject and IValidatable into one contract and declares no members of its own.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public interface IValidatableObject : IObject, IValidatable
    {
    }
}
