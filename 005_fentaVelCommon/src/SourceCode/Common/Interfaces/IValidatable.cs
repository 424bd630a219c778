/*
 * Validation contract that pairs a boolean check with a void Validate call.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public interface IValidatable
    {
        bool IsValid();
        void Validate();
    }
}
