/*
 * Validatable object with an ObjectId and a settable parent of class type TParentType.
 */
namespace fentaVel.Common.Models.Interfaces
{
    public interface IValidatableChildObject<TParentType> : IObject, IValidatable where TParentType : class
    {
        TParentType Parent { get; set; }
    }
}
