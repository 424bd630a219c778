/*
 * Settable activation flag contract plus its compile-time default, which is active.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public static class ActivatableDefaultValues
    {
        public const bool IsActive = true;
    }
    
    public interface IActivatable
    {
        bool IsActive { get; set; }
    }
}
