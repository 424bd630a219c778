/*
 * Read-only activation flag contract, the get-only form of IActivatable.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public interface IActivatableImmutable
    {
        bool IsActive { get; }
    }
}
